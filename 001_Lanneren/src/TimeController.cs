/// <summary>
/// Pause and speed of game time.
/// </summary>
public class TimeController : MonoSingleton<TimeController>
{
    public void Pause(bool isPaused)
    {
    }

    public void Speed(bool isAccelerated)
    {
    }
}
