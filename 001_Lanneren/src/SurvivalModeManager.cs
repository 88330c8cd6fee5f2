/// <summary>
/// Time left to survive in a level with the survival rule.
/// </summary>
public class SurvivalModeManager : MonoSingleton<SurvivalModeManager>
{
    public float TimeLeft
    {
        get { return GlobalManager.currentLocation.winController.timeLeft; }
    }
}
