using UnityEngine;

/// <summary>
/// Pooled object a skill leaves in the level.
/// </summary>
public class BaseSkill : MonoBehaviour
{
    public SkillTypes skillType;
}
