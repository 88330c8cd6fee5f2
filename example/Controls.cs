// Part of the example host: the HUD's start state, the pause panel and the time controller's links, as the game scene file sets them.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Puts the level HUD in its start state, with play, slow-down, the wave button and its
    /// cooldown hidden, gives each HUD button an input listener and its sprite, then links the HUD
    /// and the pause panel to the time controller on the Managers object.
    /// </summary>
    static partial void BuildControls(LevelScreen aScreen)
    {
        HudPanel hud = aScreen.hudPanel;
        hud.buttonPlay.gameObject.active = false;
        hud.buttonSlowDown.gameObject.active = false;
        hud.buttonWave.gameObject.active = false;
        hud.spriteWaveCooldown.gameObject.active = false;
        hud.spriteWaveCooldown.spriteName = "waveCooldown";
        hud.labelTimer.transform.parent = hud.timerFrame.transform;
        UIImageButton[] buttons = { hud.buttonWave, hud.buttonSpeedUp, hud.buttonSlowDown, hud.buttonPause, hud.buttonPlay, hud.buttonOptions };
        for (int i = 0; i < buttons.Length; i++)
        {
            // Listener types follow the array order from WaveButton: buttonPause, at index 3, gets
            // WaveButton + 3.
            buttons[i].gameObject.AddComponent<EventListener>().Type = EventListener.Types.WaveButton + i;
            buttons[i].target.spriteName = buttons[i].name;
        }

        PausePanel pause = aScreen.pausePanel;
        pause.fadeInTime = pause.fadeOutTime = 0.3f;
        pause.label.text = "PAUSE";
        pause.gameObject.active = false;
        TimeController time = GameObject.Find("Managers").GetComponent<TimeController>();
        // TimeController.Pause and Speed write to both panels, so these links must be set before
        // either runs.
        time.hudPanel = hud;
        time.pausePanel = pause;
    }
}
