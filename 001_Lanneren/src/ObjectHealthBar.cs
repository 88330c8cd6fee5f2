using UnityEngine;

/// <summary>
/// Health bar that follows a transform and can hide itself when full or empty.
/// </summary>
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
        }
    }

    #endregion

    #region Private methods

    private void CorrectHealthBarPosition()
    {
    }

    #endregion

    #region Unity methods

    protected virtual void Awake()
    {
    }

    private void Update()
    {
    }

    #endregion
}
