using UnityEngine;

/// <summary>
/// Health bar that follows a mob.
/// </summary>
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
        }
    }

    public bool IsShown
    {
        get { return isShown; }
        private set { isShown = value; }
    }

    public void SetTarget(Mob aMob)
    {
    }

    #endregion

    #region Private methods

    private void CorrectHealthBarPosition()
    {
    }

    #endregion

    #region Unity methods

    private void Awake()
    {
    }

    private void Update()
    {
    }

    #endregion
}
