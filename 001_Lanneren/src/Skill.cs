using UnityEngine;

/// <summary>
/// A skill of the skills panel: pressed, aimed and performed or discarded on release.
/// It sits on its skill button, whose input it hands to the panel.
/// </summary>
public abstract class Skill : MonoBehaviour
{
    public SkillTypes skillType;

    // Events that the skills panel links
    public System.Action<bool> onPress;
    public System.Action<Vector2> onMove;
    public System.Action<bool> onActive;
    public System.Action onPerform;
    public System.Action onDiscard;

    /// <summary>
    /// Recovery time after a cast, from the attributes and bought upgrades.
    /// </summary>
    public abstract float Cooldown { get; }

    public virtual void OnActive(bool isActive)
    {
        onActive(isActive);
    }

    public virtual void OnMove(Vector2 aCurrentPosition)
    {
    }

    public virtual void Reset()
    {
    }

    protected virtual void Perform()
    {
        GameEventManager.Notify(new SkillEvent(SkillEvent.ActionTypes.PerformBegin, skillType));
        onPerform();
    }

    private void OnPress(bool isDown)
    {
        onPress(isDown);
    }

    private void OnDrag(Vector2 aDelta)
    {
        onMove(UICamera.lastTouchPosition);
    }
}
