// Part of the example host: the pause scene, loaded additively over the game scene.
using UnityEngine;

public static partial class Scenes
{
    public static void BuildPause()
    {
        // The cast to Transform picks which Ui.Add overload receives the null parent.
        UIRoot root = Ui.Add<UIRoot>((Transform)null, "PauseUI");
        OptionsPanel options = Ui.Add<OptionsPanel>(root, "OptionsPanel");
        BuildHelp(options.helpPanel);
        // The help panel is hidden only after BuildHelp has filled it, so building works on an
        // active panel.
        options.helpPanel.gameObject.active = false;
        options.checkboxSound.spriteOn.spriteName = options.checkboxMusic.spriteOn.spriteName = "checked";
        foreach (Component button in new Component[] { options.buttonResume, options.buttonRestart, options.buttonQuit, options.checkboxSound, options.checkboxMusic, options.buttonHelp })
        {
            // Each control gets a child named label whose text is the control's own object name.
            Ui.Add<UILabel>(button, "label").text = button.name;
        }
    }
}
