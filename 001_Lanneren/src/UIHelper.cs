/*
 * Base for tutorial helpers. Show activates the helper with NGUI, and Hide returns it to
 * TutorialScreen. The helper also hides itself when GameEventManager reports an event equal to the
 * closeEvent its subclass has set.
 */
using UnityEngine;
using System;

public abstract class UIHelper : MonoBehaviour
{
	public abstract UIHelperTypes Type { get; }
    protected GameEvent closeEvent;

    private Transform cachedTransform;

    public abstract void Init(ShowUIHelperAction aShowUIHelperAction);

    public virtual void Reset()
	{
		// With no close event, OnNotify never hides the helper.
		closeEvent = null;
	}

	public virtual void Show()
	{
		NGUITools.SetActive(gameObject, true);
	}
	
	public virtual void Hide()
	{
		TutorialScreen.ReturnHelper(this);
	}

    private void OnNotify(GameEvent aGameEvent)
    {
        // The helper is shown by ShowUIHelperAction and hides itself on the close event it was given
        if (closeEvent != null && closeEvent.Equals(aGameEvent))
        {
            Hide();
        }
    }

    private void Awake()
    {
        // The handler is subscribed in Awake and removed in OnDestroy.
        GameEventManager.onNotify += OnNotify;
    }

    private void OnDestroy()
    {
        GameEventManager.onNotify -= OnNotify;
    }
}
