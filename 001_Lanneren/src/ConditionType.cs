/*
 * Game-wide enums and globals: unit, tower, skill, effect, tutorial and UI categories; two static
 * references to the current location and level controller; an XML serialization interface; and
 * resource path constants. Most enums pin explicit numbers. The upgrade enums are also matched by
 * member name when UpgradeManager parses the upgrades XML and written back with ToString, so
 * renaming one of their members changes the file format.
 */
using UnityEngine;
using System.Xml;

// Enums

public enum ArmorTypes {
    Unarmored = 0,
    Armored = 1,
    EnchantedArmor = 2,
    Boss = 3
}

public enum BuffTypes {
    Slow = 0,
    Regeneration = 1,
    Burning = 2,
    ArmorAura = 3
}

public static class Build {
    // Constants
    private const int REVISION = 4402;
}

public enum BundleDownloadState {
    InProgress,
    Failure,
    Success
}

public enum BundleTypes {
    Editor = 0,
    Android = 1,
    iPhone = 2
}

public enum ConditionType {
    SwimCondition = 0,
    SealCondition = 1,
    ResourceFieldCondition = 2
}

public enum ConstructionTypes {
    ConstructionSite = 0,
    ResourceField = 1,
    Tower = 2,
    Sealing = 3
}

public enum DamageTypes {
    Pierce = 0,
    Stub = 1,
    Magic = 2,
    Phisical = 3
}

public enum DescriptionDictonaryTypes {
    Towers = 0,
    Mobs = 1
}

public enum DifficultyTypes {
    Easy,
    Normal,
    Hard
}

public enum EffectTypes {
    Fireball = 0,
    FlameGround = 1,
    FlameSplash = 2,
    MineExplosion = 3,
    MineSmoke = 4,
    Regeneration = 5,
    CannonFire = 6,
    CannonExplosion = 7,
    CannonWaterExplosion = 8,
    ArcaneMissile = 9,
    WispExplosion = 10,
    Burning = 11,
    ArmorAura = 12,
    ArtilleryFire = 13,
    IncinerationExplosion = 14,
    WaterSplash = 15,
    RedFireball = 16,
    RedFlameSplash = 17
}

public enum GameActionTypes {
    BlockScreen = 0,
    BlockAction = 1,
    MultiAction = 2,
    ShowDialog = 3,
    ShowHint = 4,
    ShowGameHelper = 5,
    ShowUIHelper = 6,
    ShowUIElement = 7,
    Wave = 8,
    BlockConstruction = 9
}

public enum GameEventTypes {
    GameState = 0,
    Tower = 1,
    PopupWindow = 2,
    GUIElement = 3,
    Wave = 4,
    Player = 5,
    Skill = 6
}

public enum GameHelperTypes {
    TowerRange = 0,
    TowerMarker = 1,
    TowerPointer = 2,
    SkillRange = 3,
    SwapTarget = 4
}

// Globals

public static class GlobalManager {
    // Static fields

    public static Location currentLocation;
    /// <summary>
    /// Static and unguarded, like currentLocation above. It stays null until some code assigns it,
    /// and any code can replace it at any time.
    /// </summary>
    public static LevelController currentLevelController;
}

/// <summary>
/// Declared in the global namespace with one method that writes the object into the given XmlNode.
/// It is separate from the framework's System.Xml.Serialization.IXmlSerializable, which the
/// System.Xml import above does not bring in.
/// </summary>
public interface IXmlSerializable {
    // Methods

    void SerializeTo(XmlNode anXmlNode);
}

public enum MobAbilityTypes {
    Flying = 0,
    Swimming = 1,
    Regeneration = 2,
    Boss = 3,
    Immunity = 4,
    SpawnAttacker = 5,
    Summon = 6,
    ArmorAura = 7
}

public enum MobTypes {
    Goblin = 0,
    GoblinWarrior = 1,
    GoblinShaman = 2,
    GoblinChieftain = 3,
    ForestTroll = 4,
    GoblinWarlord = 5,
    WillOWisp = 6,
    Treant = 7,
    Dryad = 8,
    Lizard = 9,
    Ent = 10,
    Berserker = 11,
    FelGoblin = 12,
    AncientShaman = 13,
    GreatChieftain = 14,
    TigerTroll = 15,
    FelWarlord = 16,
    EvilOWisp = 17,
    FallenTreant = 18,
    ProtectressDryad = 19,
    LizardWarrior = 20,
    PrehistoricEnt = 21,
    Zombie = 22,
    Scarab = 23,
    Skeleton = 24,
    SkeletonWarrior = 25,
    Necromancer = 26,
    MinorSkeleton = 27,
    FleshGolem = 28,
    Gargoyle = 29,
    Vampire = 30,
    Bat = 31,
    Shadow = 32,
    DarkDryad = 33,
    Lycanthrope = 34,
    BlackKnight = 35,
    Lich = 36,
    BoneDragon = 37,
    GhostDragon = 38
}

public enum ProjectileTypes {
    Arrow = 0,
    CannonBall = 1,
    MagicMissile = 2,
    ArtilleryBall = 3,
    FireArrow = 4,
    IncinerationBall = 5,
    IceMissile = 6,
    ShadowMissile = 7
}

public static class Properties {
    // Constants

    private const string RESOURCES_FOLDER = "Resources";
    private const string PROPERTIES_FOLDER = "Properties";
    private const string XML_EXTENSION = ".xml";

    /// <summary>
    /// Evaluates to "Properties/upgrades". UpgradeManager.Load passes it to Resources.Load, which
    /// takes a path relative to a Resources folder without the file extension. That is why
    /// RESOURCES_FOLDER and XML_EXTENSION are not joined into it.
    /// </summary>
    public static readonly string UPGRADES_FILE_PATH = PROPERTIES_FOLDER + "/upgrades";
}

public enum RegionTypes {
    Forest = 0,
    Swamp = 1,
    IcyMountains = 2,
    VolcanicArea = 3
}

/// <summary>
/// Keys of UpgradeManager's skill dictionary. A skill node's "type" attribute must spell one of
/// these names exactly, for example "FrostNova", or Enum.Parse throws.
/// </summary>
public enum SkillTypes {
    FlameStrike = 0,
    Mine = 1,
    SwapPosition = 2,
    FrostNova = 3
}

/// <summary>
/// Parsed by name from the "type" attribute of each attribute node under a skill upgrade.
/// </summary>
public enum SkillUpgradeAttributeTypes {
    Cooldown = 0,
    Radius = 1,
    Damage = 2,
    AdditionalDamagePerSecond = 3,
    AdditionalDamageDuration = 4,
    TowerLevel = 5
}

public enum TDEventType {
    MobReachedGoal = 0,
    RemoveMob = 1,
    MobReachedResource = 2
}

public enum TowerAbilityTypes {
    AreaDamage = 0,
    AntiAir = 1,
    Slow = 2,
    Multishot = 3,
    DamagePulse = 4,
    DamageOverTime = 5
}

/// <summary>
/// None (-1) sits outside the 0-based range of real towers. The other names are parsed from the
/// text of the child nodes of an upgrade's "towers" element.
/// </summary>
public enum TowerTypes {
    None = -1,
    ArrowTower1 = 0,
    ArrowTower2 = 1,
    ArrowTower3 = 2,
    CannonTower1 = 3,
    CannonTower2 = 4,
    CannonTower3 = 5,
    MageTower1 = 6,
    MageTower2 = 7,
    MageTower3 = 8,
    ArtilleryTower1 = 9,
    IncinerationTower1 = 10,
    FireArrowTower1 = 11,
    MultishotTower1 = 12,
    FrostMageTower1 = 13,
    ShadowMageTower1 = 14
}

/// <summary>
/// TowerUpgrade.TowerAttribute sums only Damage and Range, and isDamageChanged and isRadiusChanged
/// check only those two. The other types are loaded and stored, but those members ignore them.
/// </summary>
public enum TowerUpgradeAttributeTypes {
    Range = 0,
    Damage = 1,
    RateOfFire = 2,
    AreaDamagePercent = 3,
    ReduceArmorOnHit = 4
}

/// <summary>
/// Keys of UpgradeManager's tower dictionary. Each tower node's "type" attribute must match one of
/// these names.
/// </summary>
public enum TowerUpgradeTypes {
    ArrowTower = 0,
    CannonTower = 1,
    MageTower = 2
}

public enum TrackType {
    Ground,
    Water
}

public enum TutorialPanelTypes {
    TutorialDialog = 0,
    TutorialHint = 1
}

public enum UIElementTypes {
    BuildButton = 0,
    SellButton = 1,
    SealButton = 2,
    WaveButton = 3,
    SkillButton = 4
}

public enum UIHelperTypes {
    TutorialPointer = 0
}

/// <summary>
/// SignedValue negates the value only for Reduce: Reduce with value 5 gives -5, while Increase or
/// Set with 5 gives 5. isDamageChanged and isRadiusChanged are true for any action except Set.
/// </summary>
public enum UpgradeActionTypes {
    Increase = 0,
    Set = 1,
    Reduce = 2
}
