/// <summary>
/// Action of the tutorial data, run when its event is notified.
/// </summary>
[System.Serializable]
public abstract class GameAction
{
    /// <summary>
    /// Name other actions refer to this one by.
    /// </summary>
    public string key;

    /// <summary>
    /// Event that runs the action.
    /// </summary>
    public GameEvent gameEvent;

    public void Perform()
    {
        Action();
    }

    protected abstract void Action();
}
