/*
 * Upgrade change tagged with the skill property it alters.
 */
using UnityEngine;

public class SkillUpgradeAttribute : UpgradeAttribute {
    public SkillUpgradeAttributeTypes type;
}
