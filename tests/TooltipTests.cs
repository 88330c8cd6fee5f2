/*
 * Tests the tooltip panel, which shows a button for each mob type newly met in the level. Level
 * loads level 1 with a fresh profile and returns the panel. Shown lists the panel's buttons top
 * down as mob type and local y, so slot order and spacing can be compared as strings.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TooltipTests
{
    private static Transform Level()
    {
        Profile.Current = new Profile();
        Constants.levelIdx = 1;
        Play.Load(Scenes.GAME);
        return GameObject.Find("UI/TooltipPanel").transform;
    }

    // Shown buttons top down, with their slot heights
    private static string[] Shown(Transform aPanel)
    {
        return aPanel.GetComponentsInChildren<MobTipButton>().OrderByDescending(b => b.transform.localPosition.y)
            .Select(b => b.MobType + " " + b.transform.localPosition.y).ToArray();
    }

    [Fact]
    public void TheFirstMobOfATypeGivesAButtonWhoseDialogShowsItsFiguresAndPausesUntilOk()
    {
        Transform panel = Level();
        // Twelve seconds bring the first goblin, which gives one button in the top slot.
        EngineHost.Run(12f);
        Assert.Equal(new[] { "Goblin 0" }, Shown(panel));
        // Fast speed is set before the dialog opens, so the test can see the dialog restore a time
        // scale of 2 rather than 1.
        TimeController.Instance.Speed(true);
        Assert.True(UICamera.Click(GameObject.Find("UI/TooltipPanel/buttonsParent/MobTipButton(Clone)")));
        EngineHost.Run(1f);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("Goblin", GameObject.Find("UI/TooltipPanel/dialogsParent/MobTipDialog(Clone)/labelHeader").GetComponent<UILabel>().text);
        // One of the dialog's labels starts with the figure 30 in white markup.
        Assert.Contains(panel.GetComponentsInChildren<UILabel>(), label => label.text.StartsWith("[FFFFFF]30[-]"));
        Assert.True(UICamera.Click(GameObject.Find("UI/TooltipPanel/dialogsParent/MobTipDialog(Clone)/buttonOk")));
        EngineHost.Run(1f);
        Assert.Equal(2f, Time.timeScale);
        Assert.Null(GameObject.Find("UI/TooltipPanel/dialogsParent/MobTipDialog(Clone)"));
        // OK closes the dialog, removes the button and records the goblin as met in the profile.
        Assert.Empty(Shown(panel));
        Assert.Contains(MobTypes.Goblin, Profile.Current.metMobs);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void ATypeGetsOneButtonAndRemovingOneShiftsTheOthersWithinTheSlots()
    {
        Transform panel = Level();
        // The second bat adds no button. Slots are 80 apart and four are shown, so the chieftain
        // only appears at -240 after the lizard's button is removed.
        foreach (MobTypes type in new[] { MobTypes.Bat, MobTypes.Bat, MobTypes.Lizard, MobTypes.GoblinWarrior, MobTypes.Goblin, MobTypes.GoblinChieftain })
        {
            TooltipPanel.AddMobTip(type);
        }
        EngineHost.Step();
        Assert.Equal(new[] { "Bat 0", "Lizard -80", "GoblinWarrior -160", "Goblin -240" }, Shown(panel));
        TooltipPanel.RemoveMobTipButton(MobTypes.Lizard);
        EngineHost.Run(1f);
        Assert.Equal(new[] { "Bat 0", "GoblinWarrior -80", "Goblin -160", "GoblinChieftain -240" }, Shown(panel));
    }
}
