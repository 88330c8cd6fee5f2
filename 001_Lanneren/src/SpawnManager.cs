using UnityEngine;

/// <summary>
/// Waves of the level and pooled objects spawned by resource path.
/// </summary>
public class SpawnManager : MonoSingleton<SpawnManager>
{
    /// <summary>
    /// Number of waves spawned so far.
    /// </summary>
    public int CurrentWave
    {
        get { return GlobalManager.currentLevelController.waveController.spawnedWaveList.Count; }
    }

    /// <summary>
    /// Calls the next wave early, for the wave bonus.
    /// </summary>
    public void Spawn()
    {
        LevelController _levelController = GlobalManager.currentLevelController;
        if (_levelController.waveController.HasNextWave)
        {
            _levelController.gold += _levelController.waveBonus;
            _levelController.waveController.PickNextWave();
        }
    }

    /// <summary>
    /// A pooled projectile of the type the path ends with.
    /// </summary>
    public GameObject Spawn(string aPath)
    {
        return PoolManager.Spawn((ProjectileTypes)System.Enum.Parse(typeof(ProjectileTypes), System.IO.Path.GetFileName(aPath))).gameObject;
    }
}
