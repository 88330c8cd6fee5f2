using UnityEngine;

/// <summary>
/// Waves of the level and pooled objects spawned by resource path.
/// </summary>
public class SpawnManager : MonoSingleton<SpawnManager>
{
    public int CurrentWave
    {
        get { return 0; }
    }

    /// <summary>
    /// Calls the next wave early.
    /// </summary>
    public void Spawn()
    {
    }

    public GameObject Spawn(string aPath)
    {
        return null;
    }
}
