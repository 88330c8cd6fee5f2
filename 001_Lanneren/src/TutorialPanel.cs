using System;
using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Base of the pooled tutorial panels.
/// </summary>
public abstract class TutorialPanel : Internationalized
{
    public float tweenDuration;

    protected TutorialAction tutorialAction;

    /// <summary>
    /// Event that hides the panel, if any.
    /// </summary>
    protected GameEvent closeEvent;

    /// <summary>
    /// Pool key: the panel types are named after the panel classes.
    /// </summary>
    public TutorialPanelTypes Type
    {
        get { return (TutorialPanelTypes)Enum.Parse(typeof(TutorialPanelTypes), GetType().Name); }
    }

    /// <summary>
    /// Called by TutorialScreen: lays the panel out, scales it in and runs the action's onShow list.
    /// </summary>
    public void Show(TutorialAction aTutorialAction)
    {
        NGUITools.SetActive(gameObject, true);
        Init(aTutorialAction);
        UpdateText();
        transform.localScale = Vector3.zero;
        OnTweenStart();
        HOTween.To(transform, tweenDuration, new TweenParms().Prop("localScale", Vector3.one).OnComplete(OnTweenEnd));
        NotifyWindow(true);
        aTutorialAction.OnShow();
    }

    public virtual void Reset()
    {
        closeEvent = null;
    }

    public virtual void Hide()
    {
        closeEvent = null;
        OnTweenStart();
        HOTween.To(transform, tweenDuration, new TweenParms().Prop("localScale", Vector3.zero).OnComplete(Disable));
    }

    protected virtual void Init(TutorialAction aTutorialAction)
    {
        tutorialAction = aTutorialAction;
    }

    protected virtual void Disable()
    {
        TutorialScreen.ReturnPanel(this);
        NotifyWindow(false);
        tutorialAction.OnHide();
    }

    protected virtual void OnTweenStart()
    {
    }

    protected virtual void OnTweenEnd()
    {
    }

    // A layout size as a local scale, as NGUI widgets have it
    protected static Vector3 Size(Vector2 aSize)
    {
        return new Vector3(aSize.x, aSize.y, 1f);
    }

    private void NotifyWindow(bool isOpen)
    {
        GameEventManager.Notify(new PopupWindowEvent((PopupWindowEvent.WindowTypes)Enum.Parse(typeof(PopupWindowEvent.WindowTypes), GetType().Name), isOpen));
    }

    private void OnNotify(GameEvent aGameEvent)
    {
        if (closeEvent != null && closeEvent.Equals(aGameEvent))
        {
            Hide();
        }
    }

    protected override void Awake()
    {
        base.Awake();
        GameEventManager.onNotify += OnNotify;
    }

    private void OnDestroy()
    {
        GameEventManager.onNotify -= OnNotify;
    }
}
