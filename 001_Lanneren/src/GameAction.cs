using System.Collections.Generic;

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

    /// <summary>
    /// The only level the action fires on; 0 for every level.
    /// </summary>
    public int levelIdx;

    public bool isBlocked;

    public void Perform()
    {
        Action();
    }

    protected abstract void Action();

    // Runs the actions named by the keys; the list may be null
    protected static void PerformActions(List<string> aKeyList)
    {
        if (aKeyList != null)
        {
            foreach (string _key in aKeyList)
            {
                GameEventManager.gameActionsDictionary[_key].Perform();
            }
        }
    }
}
