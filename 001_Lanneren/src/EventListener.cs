/*
 * Forwards NGUI messages received on its object to GameEventManager as GUIElementEvents, tagged
 * with the inspector-set Type and an Events value. Press and select are split into separate
 * down/up and selected/deselected events. Drag and scroll deltas are not passed on.
 */
using UnityEngine;

public class EventListener : MonoBehaviour
{
    public enum Events
    {
        OnClick,
        OnPressDown,
        OnPressUp,
        OnDrag,
        OnScroll,
        OnSelected,
        OnDeselected,
    }

    public enum Types
    {
        Common,
        BuildButton,
        SellButton,
        SealButton,
        WaveButton,
        SpeedUpButton,
        SlowDownButton,
        PauseButton,
        PlayButton,
        LevelOptionsButton,
        FlameStrikeButton,
        MineButton,
        TutorialContinueButton,
        TutorialRestartButton,
        TutorialQuitButton
    }

    public delegate void VoidDelegate();
    public delegate void BoolDelegate(bool state);
    public delegate void FloatDelegate(float delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public FloatDelegate onScroll;
    public BoolDelegate onSelect;

    /// <summary>
    /// While a notification is being handled, any further event from this component is dropped, for
    /// example one caused by a handler of the first event.
    /// </summary>
    bool isNotifying = false;

    public Types Type { get { return type; } set { type = value; } }

    /// <summary>
    /// This is serialized, so each listener's type is chosen in the inspector; the Type property
    /// exposes it to code.
    /// </summary>
    [SerializeField] private Types type;

    void Notify(Events anEventType)
    {
        if (!isNotifying)
        {
            isNotifying = true;
            GameEventManager.Notify(new GUIElementEvent(type, anEventType));
            isNotifying = false;
        }
    }
    
    void OnClick()      {Notify(Events.OnClick);}

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            Notify(Events.OnPressDown);
        }
        else
        {
            Notify(Events.OnPressUp);
        }
    }

    void OnDrag(Vector2 aDelta)
    {
        Notify(Events.OnDrag);
    }

    void OnScroll(float aDelta)
    {
        Notify(Events.OnScroll);
    }

    void OnSelect(bool selected)
    {
        if (selected)
        {
            Notify(Events.OnSelected);
        }
        else
        {
            Notify(Events.OnDeselected);
        }
    }
}
