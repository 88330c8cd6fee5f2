/*
 * One purchasable skill upgrade level: its cost and attribute changes.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillUpgrade {
    public int level;
    public int cost;
    public List<SkillUpgradeAttribute> attributes;
}
