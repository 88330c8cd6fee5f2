/*
 * A health bar that follows a Transform plus an offset every frame. Setting Value updates the
 * slider and can hide the whole bar when it is full or empty, according to the two flags.
 */
using UnityEngine;

[RequireComponent(typeof(UISlider))]
public class ObjectHealthBar : CachedMonoBehaviour
{
    public Transform background;
    public Transform foreground;
    public bool hideWhenFull;
    public bool hideWhenEmpty;

    protected UISlider slider;
    protected bool isShown;
    protected Transform target;

    #region Public methods

    public float Value
    {
        set
        {
            slider.sliderValue = value;
            // With hideWhenFull, a value of 1 hides the bar; with hideWhenEmpty, 0 hides it; 0.5
            // always shows it.
            IsShown = !(hideWhenFull && value >= 1f) && !(hideWhenEmpty && value <= 0f);
            // An inactive object gets no Update, so the bar stops following its target until a
            // later Value shows it again.
            gameObject.active = isShown;
        }
    }

    public bool IsShown
    {
        get { return isShown; }
        private set { isShown = value; }
    }

    public Transform Target
    {
        set { target = value; }
    }

    public Vector3 TargetPositionOffset
    {
        set
        {
            targetPositionOffset = value;
        }
    }

    private Vector3 targetPositionOffset;

    #endregion

    #region Private methods

    private void CorrectHealthBarPosition()
    {
        // A target must be set; Update checks for one before calling this.
        transform.position = target.position + targetPositionOffset;
    }

    #endregion

    #region Unity methods

    protected virtual void Awake()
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
