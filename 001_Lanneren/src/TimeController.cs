using UnityEngine;

/// <summary>
/// Pause and speed of game time.
/// </summary>
public class TimeController : MonoSingleton<TimeController>
{
    public HudPanel hudPanel;
    public PausePanel pausePanel;
    public float fastTimeScale = 2f;

    // Time scale of the chosen speed, restored after a pause.
    private float timeScale = 1f;

    public void Pause(bool isPaused)
    {
        Time.timeScale = isPaused ? 0f : timeScale;
        pausePanel.IsShown = isPaused;
        hudPanel.IsGamePaused = isPaused;
    }

    public void Speed(bool isAccelerated)
    {
        timeScale = isAccelerated ? fastTimeScale : 1f;
        if (Time.timeScale > 0f)
        {
            Time.timeScale = timeScale;
        }
        hudPanel.IsAccelerated = isAccelerated;
    }

    // Time runs at normal speed again once the level is left, paused or not.
    protected override void OnDestroy()
    {
        base.OnDestroy();
        Time.timeScale = 1f;
    }
}
