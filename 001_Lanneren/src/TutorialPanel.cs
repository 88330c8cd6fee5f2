/// <summary>
/// Base of the pooled tutorial panels.
/// </summary>
public abstract class TutorialPanel : Internationalized
{
    public virtual void Reset()
    {
    }

    public virtual void Hide()
    {
    }

    protected virtual void Init(TutorialAction aTutorialAction)
    {
    }

    protected virtual void Disable()
    {
    }

    protected virtual void OnTweenStart()
    {
    }

    protected virtual void OnTweenEnd()
    {
    }
}
