using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class LocalizedTexture : Internationalized
{
    UITexture texture;

    /// <summary>
    /// Loads the object's texture of the current language; without one the old texture stays.
    /// </summary>
    public override void UpdateText()
    {
        Texture localized = Resources.Load<Texture>(ResourcesManager.UI_LOCALIZED_TEXTURES + LocalizationController.currentLanguageKey + "/" + name);
        if (localized != null)
        {
            texture.mainTexture = localized;
        }
    }

    protected override void Awake()
    {
        base.Awake();

        texture = GetComponent<UITexture>();
    }
}
