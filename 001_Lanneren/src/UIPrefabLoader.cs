using UnityEngine;

/// <summary>
/// Holds a prefab name; Awake does nothing with it.
/// </summary>
public class UIPrefabLoader : MonoBehaviour
{
    public string prefabName;

    #region Unity methods

    private void Awake()
    {
    }

    #endregion
}
