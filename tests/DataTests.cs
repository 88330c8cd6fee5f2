/*
 * Checks the shipped data tables, the XML reader for tower attributes, upgrades, saved settings
 * and localization. The managers are static and filled by their Load methods, so each test loads
 * what it reads. Tests that change shared state, such as damage multipliers, settings or the
 * language, put it back before they end.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using UnityEngine;
using Xunit;

public class DataTests
{
    [Fact]
    public void ShippedTablesLoad()
    {
        // The lock check below expects level 1, so the index is set before the tables load.
        Constants.levelIdx = 1;
        TowerManager.Load();
        DamageManager.Load();
        UpgradeManager.Load();
        TowerTree.Load();
        RegionManager.Load();

        Assert.Equal(70, TowerManager.GetAttributes(TowerTypes.ArrowTower1).goldCost);
        Assert.Equal(DamageTypes.Magic, TowerManager.GetAttributes(TowerTypes.MageTower1).damageType);
        Assert.Equal(5f, TowerManager.GetAttributes(TowerTypes.MageTower2).DamagePulseValue);
        Assert.True(TowerManager.GetAttributes(TowerTypes.ArrowTower3).AirTower);
        // Every tree node has attributes; at level 1 only the roots are open.
        foreach (TowerTypes type in Enum.GetValues(typeof(TowerTypes)))
        {
            TowerNode node = TowerTree.Default.GetNode(type);
            if (node != null)
            {
                Assert.Equal(node.towerLevel, TowerManager.GetAttributes(type).unlockLevel);
                Assert.Equal(node.towerLevel > 1, node.isLocked);
            }
        }
        Assert.NotNull(TowerTree.Default.GetNode(TowerTypes.CannonTower1));

        // Every damage and armour pair is in the table: only existing entries can be set.
        Assert.Equal(0.5f, DamageManager.GetDamageMultiplier(DamageTypes.Pierce, ArmorTypes.Armored));
        foreach (DamageTypes damage in Enum.GetValues(typeof(DamageTypes)))
        {
            foreach (ArmorTypes armor in Enum.GetValues(typeof(ArmorTypes)))
            {
                DamageManager.SetDamageMultiplier(damage, armor, 7f);
                Assert.Equal(7f, DamageManager.GetDamageMultiplier(damage, armor));
            }
        }
        // Reloading puts back the shipped multipliers, which the loop above overwrote with 7 in
        // the static table.
        DamageManager.Load();

        // The ArrowTower upgrades count 3, yet UpgradeChangesDamageAndRangeAsTheDataSays reads
        // them at [3], so they are looked up by level, not by zero-based position.
        Assert.Equal(3, UpgradeManager.GetTowerUpgrades(TowerUpgradeTypes.ArrowTower).Count);
        Assert.Equal(3, UpgradeManager.GetSkillUpgrades(SkillTypes.FlameStrike).Count);
        // A skill with no upgrades gives null, not an empty collection.
        Assert.Null(UpgradeManager.GetSkillUpgrades(SkillTypes.FrostNova));

        Assert.Equal(4, RegionManager.regionsDictionary.Count);
        Assert.Equal(new[] { "Level1", "Level2" }, RegionManager.regionsDictionary[RegionTypes.Forest]);
    }

    [Fact]
    public void ReadersSkipUnknownTypesKeepMissingValuesAndRefuseDuplicates()
    {
        XmlDocument document = new XmlDocument();
        document.LoadXml("<Tower><Attributes damage='3'/><Abilities><Ability type='99'/><Ability type='4' time='2'/></Abilities></Tower>");
        TowerAttributes attributes = new TowerAttributes { goldCost = 50, damageType = DamageTypes.Magic };
        // Only attributes present in the XML are read: damage sets damageValue, while goldCost and
        // damageType keep the values set above.
        attributes.ReadFromXML(document.DocumentElement);

        Assert.Equal(3f, attributes.damageValue);
        Assert.Equal(50, attributes.goldCost);
        Assert.Equal(DamageTypes.Magic, attributes.damageType);
        // The ability of unknown type 99 is skipped; the type 4 ability with time 2 is kept and
        // sets DamagePulseTime.
        Assert.Single(attributes.Abilities);
        Assert.Equal(2f, attributes.DamagePulseTime);

        UpgradeManager.Load();
        // Level 1 of ArrowTower is already loaded, so adding it again throws.
        Assert.Throws<ArgumentException>(() => UpgradeManager.AddTowerUpgrade(TowerUpgradeTypes.ArrowTower, 1, new TowerUpgrade()));
    }

    [Fact]
    public void UpgradeChangesDamageAndRangeAsTheDataSays()
    {
        UpgradeManager.Load();
        TowerAttributes attributes = new TowerAttributes { damageValue = 10f, attackRange = 8f, rateOfFire = 1f };
        // A range of 8 squares to 64. After the upgrade it is (8 + 1)^2 = 81, and damage is 10 + 3
        // = 13.
        Assert.Equal(64f, attributes.SqrAttackRange);
        // ArrowTower level 3: damage +3, range +1.
        attributes.Upgrade(UpgradeManager.GetTowerUpgrades(TowerUpgradeTypes.ArrowTower)[3]);

        Assert.Equal(13f, attributes.damageValue);
        Assert.Equal(81f, attributes.SqrAttackRange);
    }

    [Fact]
    public void SettingsAreSavedOnlyWhenChangedAndReadBack()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string file = Path.Combine(folder, "Settings.ser");
        // isLoaded is private, so it is reset by reflection to make the next read load the
        // settings file again.
        FieldInfo isLoaded = typeof(MainSettings).GetField("isLoaded", BindingFlags.NonPublic | BindingFlags.Static);
        Application.persistentDataPath = folder;
        isLoaded.SetValue(null, false);
        try
        {
            // With no file present, Music reads true. Setting Sound to true writes no file because
            // a save happens only on a change, so Sound was already true.
            Assert.True(MainSettings.Music);
            MainSettings.Sound = true;
            Assert.False(File.Exists(file));

            MainSettings.Music = false;
            MainSettings.QualityLevel = 2;
            isLoaded.SetValue(null, false);
            // After another reset, the values come back from Settings.ser, which was written when
            // Music and QualityLevel changed.
            Assert.False(MainSettings.Music);
            Assert.True(MainSettings.Sound);
            Assert.Equal(2, MainSettings.QualityLevel);
        }
        finally
        {
            // The reset and the null path keep later tests from reading this folder before it is
            // deleted.
            isLoaded.SetValue(null, false);
            Application.persistentDataPath = null;
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void LanguageSwitchChangesLocalizedTexts()
    {
        // Reset clears earlier objects, and the language in use is kept so the finally block can
        // restore it.
        EngineHost.Reset();
        string kept = LocalizationController.currentLanguageKey;
        LocalizationController.currentLanguageKey = "English";
        GameObject go = new GameObject("Label");
        UILabel label = go.AddComponent<UILabel>();
        Localized localized = go.AddComponent<Localized>();
        localized.groupName = "Tutorial";
        localized.keyWord = "Continue";
        try
        {
            Assert.Equal(new[] { "English", "Russian" }, LocalizationController.Instance.Languages);
            EngineHost.Step();
            // The label text appears only after a step, and changes again only after a step once
            // the language switches.
            Assert.Equal("Continue", label.text);

            LocalizationController.currentLanguageKey = "Russian";
            EngineHost.Step();
            Assert.Equal("Продолжить", label.text);
            Assert.Equal("Запечатывает проход.", DescriptionDictionaryManager.Instance.GetDescription(DescriptionDictonaryTypes.Towers, "Seal"));
            // A key missing from the table comes back as the key itself.
            Assert.Equal("NoSuchKey", LocalizationController.Instance.GetString("Menu", "NoSuchKey"));
        }
        finally
        {
            LocalizationController.currentLanguageKey = kept;
        }
    }
}
