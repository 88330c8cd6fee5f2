/// <summary>
/// Sound and music switches and the volume of tower shots.
/// </summary>
public class SoundManager : MonoSingleton<SoundManager>
{
    public static float TowerSoundVolume
    {
        get { return 1f; }
    }

    public bool IsSoundOff
    {
        set { }
    }

    public bool IsMusicOff
    {
        set { }
    }
}
