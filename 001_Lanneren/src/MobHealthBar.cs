/*
 * A health bar that follows one mob. SetTarget fills the bar and marks it shown, Value writes the
 * slider, and Update moves the bar onto the target's position every frame while a target is set.
 */
using UnityEngine;

[RequireComponent(typeof(UISlider))]
public class MobHealthBar : CachedMonoBehaviour
{
    public Transform background;
    public Transform foreground;

    private UISlider slider;
    private Mob target;
    private bool isShown;

    #region Public methods

    public float Value
    {
        set
        {
            slider.sliderValue = value;
        }
    }

    public bool IsShown
    {
        get { return isShown; }
        private set { isShown = value; }
    }

    public void SetTarget(Mob aMob)
    {
        target = aMob;
        // The bar starts full, at the slider's maximum of 1.
        Value = 1f;
        IsShown = true;
    }

    #endregion

    #region Private methods

    private void CorrectHealthBarPosition()
    {
        transform.position = target.transform.position;
    }

    #endregion

    #region Unity methods

    private void Awake()
    {
        slider = GetComponent<UISlider>();
    }

    private void Update()
    {
        if (target != null)
        {
            CorrectHealthBarPosition();
        }
    }

    #endregion
}
