using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class LocalizedTexture : Internationalized
{
    /// <summary>
    /// Held for subclasses or later use; UpdateText does nothing here.
    /// </summary>
    UITexture texture;

    public override void UpdateText()
    {
    }

    protected override void Awake()
    {
        base.Awake();

        texture = GetComponent<UITexture>();
    }
}
