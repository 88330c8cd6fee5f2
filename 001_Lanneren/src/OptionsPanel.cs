/*
 * The options panel of the pause scene. Awake sets the checkboxes from MainSettings and wires the
 * buttons. Resume unpauses the HUD and the game clock, then destroys the pause scene's root.
 * Restart and quit load other scenes. The sound and music checkboxes set SoundManager's off flags,
 * and help opens the help panel.
 */
using UnityEngine;

public class OptionsPanel : MonoBehaviour
{
    public UIButton buttonResume;
    public UIButton buttonRestart;
    public UIButton buttonQuit;
    public ImageCheckbox checkboxSound;
    public ImageCheckbox checkboxMusic;
    public UIImageButton buttonHelp;
    private HudPanel hudPanel;
    public HelpScreenPanel helpPanel;

    #region Private methods

    void OnResume(GameObject aGameObject)
    {
        // This switches the HUD's pause and play buttons back.
        hudPanel.Pause(false);

        TimeController.Instance.Pause(false);

        // The pause scene closes with its root.
        Destroy(transform.root.gameObject);
    }

    private void OnRestart(GameObject aGameObject)
    {
        Application.LoadLevel("GameScene");
    }

    private void OnQuit(GameObject aGameObject)
    {
        Application.LoadLevel("LevelScene");
    }

    private void OnSound(GameObject aGameObject)
    {
        // A checked box means sound is on, so the off flag is its inverse.
        SoundManager.Instance.IsSoundOff = !checkboxSound.IsChecked;
    }

    private void OnMusic(GameObject aGameObject)
    {
        SoundManager.Instance.IsMusicOff = !checkboxMusic.IsChecked;
    }

    private void OnHelp(GameObject aGameObject)
    {
        helpPanel.gameObject.active = true;
    }

    #endregion

    #region Unity methods

    void Awake()
    {
        // The level's HUD lies in the scene under this one
        hudPanel = FindObjectOfType<HudPanel>();
        checkboxSound.IsChecked = MainSettings.Sound;
        checkboxMusic.IsChecked = MainSettings.Music;

        UIEventListener.Get(buttonResume.gameObject).onClick += OnResume;
        UIEventListener.Get(buttonRestart.gameObject).onClick += OnRestart;
        UIEventListener.Get(buttonQuit.gameObject).onClick += OnQuit;
        UIEventListener.Get(checkboxSound.gameObject).onClick += OnSound;
        UIEventListener.Get(checkboxMusic.gameObject).onClick += OnMusic;
        UIEventListener.Get(buttonHelp.gameObject).onClick += OnHelp;
    }

    #endregion
}
