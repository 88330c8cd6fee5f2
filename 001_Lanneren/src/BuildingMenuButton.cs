/*
 * Base of the round buttons in the building menu. NGUI's OnHover and OnPress messages drive
 * IsHovered, which toggles the highlight sprite and calls the subclass's OnTouchHover. A release
 * while the button is hovered calls OnTouchRelease. IsLocked turns the collider off and adds a
 * suffix to the icon name, so a subclass sets spriteName before it sets IsLocked.
 */
using System;
using UnityEngine;

public abstract partial class BuildingMenuButton : Internationalized
{
    public UISprite spriteIcon;
    public UISprite spriteHighlight;
    public UILabel labelCost;
    public float angle;

    private bool isHighlighted;
    private bool isLocked;

    #region Public methods

    #region Constructor

    protected BuildingMenuButton()
    {
    }

    #endregion

    #endregion

    #region Protected vars

    /// <summary>
    /// The icon's base sprite name; IsLocked appends Constants.BUILD_BUTTON_HOVER to it when
    /// locked.
    /// </summary>
    protected string spriteName = String.Empty;

    #endregion

    #region Protected methods

    #region Getters/Setters

    public virtual bool IsLocked
    {
        get
        {
            return isLocked;
        }
        set
        {
            // The assignment yields the new value, so a locked button loses its collider and
            // receives no more NGUI input.
            collider.enabled = !(isLocked = value);
            spriteIcon.spriteName = isLocked ? spriteName + Constants.BUILD_BUTTON_HOVER : spriteName;
        }
    }

    #endregion

    #endregion

    #region Private vars

    /// <summary>
    /// Subclasses read this after HideCursor to decide whether to clear the info panel.
    /// </summary>
    protected bool isHovered = false;

    #endregion


    public virtual bool IsHovered
    {
        set
        {
            // Only a real change acts, so repeated hover messages don't fire OnTouchHover twice.
            if (isHovered != value)
            {
                isHovered = value;
                
                Highlight(isHovered);

                OnTouchHover(isHovered);
            }
        }
    }

    public virtual bool IsHighlighted
    {
        set
        {
            // A locked button keeps whatever highlight state it already has.
            if (isHighlighted != value && !IsLocked)
            {
                isHighlighted = value;

                Highlight(isHighlighted);
            }
        }
    }

    /// <summary>
    /// Shows or hides the highlight sprite.
    /// </summary>
    private void Highlight(bool isOn)
    {
        spriteHighlight.enabled = isOn;
    }

    /// <summary>
    /// Clears the hover after a release, so the button looks untouched.
    /// </summary>
    protected void HideCursor()
    {
        IsHovered = false;
    }

    #region Virtual methods

    protected virtual void OnTouchHover(bool isOver)
    {
    }

    protected virtual void OnTouchRelease()
    {
    }

    #endregion

    #region Unity methods

    private void Start()
    {
        // The highlight follows the hover from the start.
        Highlight(isHovered);
    }

    /// <summary>
    /// NGUI input: hovering marks the button, a release over the hovered button acts.
    /// </summary>
    private void OnHover(bool isOver)
    {
        IsHovered = isOver;
    }

    private void OnPress(bool isDown)
    {
        // Only a release counts, and only while the pointer is still over this button.
        if (!isDown && isHovered)
        {
            OnTouchRelease();
        }
    }

    #endregion
}
