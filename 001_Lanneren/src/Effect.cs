using UnityEngine;

/// <summary>
/// Pooled visual effect; it returns to the pool when it has played.
/// </summary>
public class Effect : MonoBehaviour
{
    public EffectTypes effectType;
    public float duration = 1f;

    private void OnEnable()
    {
        Invoke("Despawn", duration);
    }

    private void Despawn()
    {
        PoolManager.Despawn(this);
    }
}
