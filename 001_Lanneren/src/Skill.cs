using UnityEngine;

/// <summary>
/// A skill of the skills panel: pressed, aimed and performed or discarded on release.
/// </summary>
public abstract class Skill : MonoBehaviour
{
    public virtual void OnActive(bool isActive)
    {
    }

    public virtual void OnMove(Vector2 aCurrentPosition)
    {
    }

    public virtual void Reset()
    {
    }

    protected virtual void Perform()
    {
    }
}
