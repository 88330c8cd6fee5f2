/*
 * Base for localized UI: each Update compares the stored language key with
 * LocalizationController's key and calls UpdateText when they differ.
 */
using UnityEngine;

public abstract class Internationalized : CachedMonoBehaviour
{
    protected Internationalized()
    {
    }

    string currentLanguage;

    public virtual void UpdateText()
    {
    }

    protected virtual void Update()
    {
        if (currentLanguage != LocalizationController.currentLanguageKey)
        {
            UpdateText();
            currentLanguage = LocalizationController.currentLanguageKey;
        }
    }

    protected virtual void Awake()
    {
    }
}
