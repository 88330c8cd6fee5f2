using UnityEngine;

/// <summary>
/// Pooled visual effect.
/// </summary>
public class Effect : MonoBehaviour
{
    public EffectTypes effectType;
}
