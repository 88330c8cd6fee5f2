// Part of the example host: the mob tooltips of the game scene (a panel of button slots under the UI root) and
// the prefabs of its tooltip button and dialog.
using UnityEngine;

public static partial class Scenes
{
    static partial void BuildTooltips(UIRoot aRoot)
    {
        Ui.Add<TooltipPanel>(aRoot, "TooltipPanel").slotNumber = 4;
    }

    static partial void RegisterTooltipPrefabs()
    {
        GameObject button = EngineHost.CreatePrefab("MobTipButton");
        button.AddComponent<BoxCollider>();
        MobTipButton tip = button.AddComponent<MobTipButton>();
        Ui.Fill(tip);
        tip.moveTweenDuration = tip.showTweenDuration = tip.hideTweenDuration = 0.3f;
        EngineHost.RegisterPrefab("Prefabs/UI/MobTipButton", button);

        GameObject dialog = EngineHost.CreatePrefab("MobTipDialog");
        MobTipDialog tipDialog = dialog.AddComponent<MobTipDialog>();
        Ui.Fill(tipDialog);
        tipDialog.moveTweenDuration = 0.3f;
        tipDialog.objectInfo.paragrafPrefabName = "Prefabs/UI/Paragraf";
        EngineHost.RegisterPrefab("Prefabs/UI/MobTipDialog", dialog);
        // The figure lines, as the help screen's (it registers the same prefab when none is)
        GameObject paragraf = EngineHost.CreatePrefab("Paragraf");
        Ui.Fill(paragraf.AddComponent<Paragraf>());
        EngineHost.RegisterPrefab(tipDialog.objectInfo.paragrafPrefabName, paragraf);
    }
}
