using UnityEngine;
using System;

/// <summary>
/// Base for UI helper windows driven by ShowUIHelper events filtered by Type.
/// </summary>
public abstract class UIHelper : MonoBehaviour
{
	public abstract UIHelperTypes Type { get; }
    protected GameEvent closeEvent;

    private Transform cachedTransform;

    public abstract void Init(ShowUIHelperAction aShowUIHelperAction);

    public virtual void Reset()
	{
	}

	public virtual void Show()
	{
	}
	
	public virtual void Hide()
	{
	}

    private void OnNotify(GameEvent aGameEvent)
    {
        // Пополняем очередь scin'ов на закрытие
        if (closeEvent == null && aGameEvent.Info.ShowUIHelperAction.UIHelperType == Type)
        {
            ShowUIHelperAction _showUIHelperAction = aGameEvent.Info.ShowUIHelperAction;

            if (_showUIHelperAction.Action == UIHelperActions.Hide)
            {
                closeEvent = aGameEvent;
            }
            else if (_showUIHelperAction.Action == UIHelperActions.Show)
            {
                UIHubSingleton.Instance.ShowWaindowGameEvent = aGameEvent;
                Init(_showUIHelperAction);
            }
        }
    }

    /// <summary>
    /// The subscription matches the unsubscribe in OnDestroy, so a destroyed helper gets no more
    /// events.
    /// </summary>
    private void Awake()
    {
        GameEventHub.Instance.Subscribe(GameEvents.ShowUIHelper, this, OnNotify);
    }

    private void OnDestroy()
    {
        GameEventHub.Instance.Unsubscribe(this);
    }
}
