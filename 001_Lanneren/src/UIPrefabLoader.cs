using UnityEngine;

/// <summary>
/// Instantiates the named prefab under its own object in Awake.
/// </summary>
public class UIPrefabLoader : MonoBehaviour
{
    public string prefabName;

    #region Unity methods

    private void Awake()
    {
        NGUITools.AddChild(gameObject, Resources.Load(prefabName) as GameObject);
    }

    #endregion
}
