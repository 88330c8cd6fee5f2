// Part of the example host: the skills panel of the game scene (the flame strike and mine buttons,
// each carrying its skill) and the prefabs of the placed mine, the skill range and the effects.
using Lanneren.Mobarena;
using Lanneren.ReferenceOperator.Skill;
using UnityEngine;

public static partial class Scenes
{
    static partial void BuildSkills(LevelScreen aScreen)
    {
        // The camera looks down at the middle of the level and sees all of it
        Camera camera = GameObject.Find("Main Camera").GetComponent<Camera>();
        camera.transform.position = new Vector3(20f, 20f, 10f);
        camera.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
        camera.orthographic = true;
        camera.orthographicSize = 15f;
        aScreen.skillsPanel.skillButtonsArray = new[]
        {
            SkillButton<FlameStrikeSkill>(aScreen.skillsPanel, SkillTypes.FlameStrike, EventListener.Types.FlameStrikeButton),
            SkillButton<MineSkill>(aScreen.skillsPanel, SkillTypes.Mine, EventListener.Types.MineButton)
        };
    }

    private static SkillButton SkillButton<T>(SkillsPanel aPanel, SkillTypes aType, EventListener.Types aListenerType) where T : Skill
    {
        SkillButton button = Ui.Add<SkillButton>(aPanel, "button" + aType);
        button.gameObject.AddComponent<BoxCollider>();
        button.gameObject.AddComponent<EventListener>().Type = aListenerType;
        button.gameObject.AddComponent<T>().skillType = aType;
        button.skillType = aType;
        button.lightingTime = 0.5f;
        button.spriteReady.spriteName = "skill_" + aType;
        button.spriteRecovery.spriteName = "skill_recovery";
        button.spriteHighlight.spriteName = "skill_highlight";
        button.spriteLight.spriteName = "skill_light";
        return button;
    }

    static partial void RegisterSkillPrefabs()
    {
        GameObject mine = EngineHost.CreatePrefab("Mine");
        mine.AddComponent<Mine>().skillType = SkillTypes.Mine;
        EngineHost.RegisterPrefab("Prefabs/Skills/Mine", mine);
        SkillRange range = EngineHost.CreatePrefab("SkillRange").AddComponent<SkillRange>();
        Ui.Fill(range);
        range.geometry.gameObject.AddComponent<MeshRenderer>();
        EngineHost.RegisterPrefab("Prefabs/GameHelper/SkillRange", range.gameObject);
        EffectPrefab(EffectTypes.FlameSplash);
        EffectPrefab(EffectTypes.FlameGround).duration = 3f;
        EffectPrefab(EffectTypes.MineExplosion);
    }
}
