/*
 * Base for localized panels; Awake caches the required UIPanel for subclasses.
 */
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public abstract class LocalizedPanel : Internationalized
{
    protected UIPanel panel;

    protected LocalizedPanel()
    {
    }
    
    protected override void Awake()
    {
        base.Awake();

        panel = GetComponent<UIPanel>();
    }
}
