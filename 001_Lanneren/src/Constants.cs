/// <summary>
/// Shared resource folders and the number of the level being played.
/// </summary>
public static class Constants
{
    public static readonly string TEXT_FOLDER = "Text";
    public static readonly string PROJECTILES_FOLDER = "Prefabs/Projectiles";
    public static readonly string UI_BUILD_FOLDER = "Build";
    public static readonly string BUILD_BUTTON_HOVER = "_hover";

    /// <summary>
    /// Number of the level chosen on the map, set before the level loads.
    /// </summary>
    public static int levelIdx = 1;
}
