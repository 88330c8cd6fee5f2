// Part of the example host: the pause scene, loaded additively over the game scene.
using UnityEngine;

public static partial class Scenes
{
    public static void BuildPause()
    {
        UIRoot root = Ui.Add<UIRoot>((Transform)null, "PauseUI");
        // The HUD of the game scene under it.
        OptionsPanel options = AddWith<OptionsPanel>(root, "OptionsPanel", o => o.hudPanel = Object.FindObjectOfType<HudPanel>());
        BuildHelp(options.helpPanel);
        options.helpPanel.gameObject.active = false;
        options.checkboxSound.spriteOn.spriteName = options.checkboxMusic.spriteOn.spriteName = "checked";
        foreach (Component button in new Component[] { options.buttonResume, options.buttonRestart, options.buttonQuit, options.checkboxSound, options.checkboxMusic, options.buttonHelp })
        {
            Ui.Add<UILabel>(button, "label").text = button.name;
        }
    }
}
