// Part of the example host: the part-2 scene (002_part): a terrain with three texture layers, a
// character that moves over it, a spawner and the pause menus.
using UnityEngine;

public static partial class Scenes
{
    public static void BuildTerrain()
    {
        TerrainData data = new TerrainData();
        data.size = new Vector3(500f, 50f, 500f);
        data.alphamapLayers = 3;
        data.alphamapResolution = 4;
        float[,,] weights = new float[4, 4, 3];
        for (int y = 0; y < 4; ++y)
        {
            for (int x = 0; x < 4; ++x)
            {
                // Each cell mixes the layers differently, so the logged weights tell where one stands.
                weights[y, x, 0] = 1f - (x + y) / 6f;
                weights[y, x, 1] = x / 6f;
                weights[y, x, 2] = y / 6f;
            }
        }
        data.SetAlphamaps(0, 0, weights);
        GameObject terrain = new GameObject("Terrain");
        terrain.AddComponent<Terrain>().terrainData = data;

        GameObject player = new GameObject("Player");
        player.transform.position = new Vector3(10f, 0f, 10f);
        player.AddComponent<CharacterController>();
        player.AddComponent<Movement>();

        GameObject sphere = EngineHost.CreatePrefab("Sphere");
        sphere.tag = "NewObject";
        sphere.AddComponent<SphereCollider>();

        Spawner spawner = new GameObject("Spawner").AddComponent<Spawner>();
        spawner.prefab = sphere;
        spawner.testArrayItems = new string[] { "test item" };

        GameObject menu = new GameObject("PauseMenu");
        menu.AddComponent<PauseMenu>().pausedGUI = new GameObject("PausedGUI").AddComponent<GUITexture>();
        menu.AddComponent<JSONPauseMenu>().pausedGUI = new GameObject("JSONPausedGUI").AddComponent<GUITexture>();
    }
}
