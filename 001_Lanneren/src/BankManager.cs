/// <summary>
/// Gold of the level being played.
/// </summary>
public class BankManager : MonoSingleton<BankManager>
{
    public int Gold
    {
        get { return GlobalManager.currentLevelController.gold; }
    }
}
