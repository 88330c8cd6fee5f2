/// <summary>
/// Health of the level being played.
/// </summary>
public class DefenceManager : MonoSingleton<DefenceManager>
{
    public int Health
    {
        get { return GlobalManager.currentLevelController.Health; }
    }
}
