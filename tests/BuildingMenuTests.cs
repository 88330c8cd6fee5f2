/*
 * Drives the building menu of the game scene through simulated presses and hovers, then checks
 * gold, towers, sites and sealings. Level starts a fresh profile at a level index and loads the
 * tower table and the game scene. Open presses a site, tower or sealing to show its menu. Choose
 * hovers a menu button and releases a press on it. Each of these steps the engine a frame so the
 * menu can react.
 */
using UnityEngine;
using Xunit;

public class BuildingMenuTests
{
    private const string MENU = "UI/LevelScreen/buildinMenuPanel/";
    private const string BUTTONS = MENU + "overlay/buttonsParent/";

    /// <summary>
    /// Calling it again, as ShortGoldOrALockedTowerBuildsNothing does, starts over with a new
    /// profile and a newly loaded scene.
    /// </summary>
    private static LevelController Level(int aLevel = 1)
    {
        Profile.Current = new Profile();
        Constants.levelIdx = aLevel;
        TowerManager.Load();
        Play.Load(Scenes.GAME);
        return GlobalManager.currentLevelController;
    }

    private static void Open(Component anObject)
    {
        UICamera.Press(anObject.gameObject, true);
        EngineHost.Step();
    }

    private static bool Choose(string aButton)
    {
        GameObject button = GameObject.Find(BUTTONS + aButton);
        // The release is sent only if the hover was taken, so the result is true only when both
        // the hover and the click were handled.
        bool isTaken = UICamera.Hover(button, true) && UICamera.Press(button, false);
        EngineHost.Step();
        return isTaken;
    }

    // Hovers the button and leaves it; whether its info was shown and is hidden again.
    private static bool Leave(string aButton)
    {
        GameObject button = GameObject.Find(BUTTONS + aButton);
        UICamera.Hover(button, true);
        bool isShown = GameObject.Find(MENU + "info") != null;
        UICamera.Hover(button, false);
        return isShown && GameObject.Find(MENU + "info") == null;
    }

    private static string Text(string aPath) => GameObject.Find(aPath).GetComponent<UILabel>().text;

    [Fact]
    public void ASiteBuildsTheTowerChosenInItsMenu()
    {
        LevelController level = Level();
        ConstructionSite site = GlobalManager.currentLocation.constructionSiteList[0];
        Open(site);
        EngineHost.Run(1f);
        // Opening a site zooms the camera in to 7; after the build it goes back to 15.
        Assert.Equal(7f, Camera.main.orthographicSize);
        Assert.Equal("70", Text(BUTTONS + "ArrowTower1/labelCost"));
        UICamera.Hover(GameObject.Find(BUTTONS + "ArrowTower1"), true);
        Assert.Equal("Arrow Tower", Text(MENU + "info/labelTitle"));
        Assert.NotNull(GameObject.Find("Helpers/TowerRange(Clone)"));
        UICamera.Hover(GameObject.Find(BUTTONS + "CannonTower1"), true);
        Assert.Equal("Slow but heavy cannon balls.", Text(MENU + "info/paragrafParent/Paragraf(Clone)/labelCentralColumn"));
        Assert.True(Choose("ArrowTower1"));
        EngineHost.Run(1f);
        Assert.Equal(15f, Camera.main.orthographicSize);
        // The starting 250 gold minus the 70 shown on the button leaves 180.
        Assert.Equal(250 - 70, level.gold);
        Assert.False(site.gameObject.activeSelf);
        Assert.Single(level.towerList);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void ShortGoldOrALockedTowerBuildsNothing()
    {
        // At level 2 the second arrow tower is open, so the upgrade for 110 goes through: 250 - 70
        // - 110 = 70 left.
        Level(2);
        Open(GlobalManager.currentLocation.constructionSiteList[0]);
        Choose("ArrowTower1");
        Open(GlobalManager.currentLevelController.towerList.First.Value);
        Assert.True(Choose("ArrowTower2"));
        Assert.Equal(250 - 70 - 110, GlobalManager.currentLevelController.gold);
        LevelController level = Level();
        ConstructionSite site = GlobalManager.currentLocation.constructionSiteList[0];
        // Back at level 1 with 50 gold, which is less than the 70 cost, no tower is built.
        level.gold = 50;
        Open(site);
        Choose("ArrowTower1");
        Assert.Empty(level.towerList);
        level.gold = 500;
        Open(site);
        Choose("ArrowTower1");
        Open(level.towerList.First.Value);
        // ArrowTower2 is locked at level 1, so the choice is refused and gold stays at 500 - 70 =
        // 430.
        Assert.False(Choose("ArrowTower2"));
        Assert.Equal(430, level.gold);
    }

    [Fact]
    public void SellingAnUpgradedTowerRefundsItsShareOfTheTotalCostAndRestoresTheSite()
    {
        LevelController level = Level();
        ConstructionSite site = GlobalManager.currentLocation.constructionSiteList[0];
        // Unlocking the node by hand lets the upgrade go through at level 1.
        TowerTree.Default.GetNode(TowerTypes.ArrowTower2).isLocked = false;
        Open(site);
        Choose("ArrowTower1");
        Open(level.towerList.First.Value);
        Choose("ArrowTower2");
        Open(level.towerList.First.Value);
        // The refund is 108 of the 70 + 110 = 180 spent, which is 60 percent; gold ends at 250 -
        // 180 + 108 = 178.
        Assert.Equal("108", Text(BUTTONS + "SellButton(Clone)/labelCost"));
        Choose("SellButton(Clone)");
        Assert.Equal(250 - 70 - 110 + 108, level.gold);
        Assert.Empty(level.towerList);
        Assert.True(site.gameObject.activeSelf);
    }

    [Fact]
    public void SealingPaysItsPriceAndSealsThePassage()
    {
        LevelController level = Level(2);
        Sealing sealing = GlobalManager.currentLocation.sealingList[0];
        Open(sealing);
        Choose("SealButton(Clone)");
        Assert.Equal(250 - 50, level.gold);
        Assert.True(sealing.isSealed);
    }

    [Fact]
    public void LeavingAButtonHidesItsInfoAndAHoverAgainStillActs()
    {
        LevelController level = Level(2);
        Location location = GlobalManager.currentLocation;
        Open(location.constructionSiteList[0]);
        // Each Leave checks that the info panel came and went. The Choose after it checks that a
        // button left this way still acts on the next hover and click.
        Assert.True(Leave("ArrowTower1"));
        Choose("ArrowTower1");
        Assert.Single(level.towerList);

        Open(level.towerList.First.Value);
        Assert.True(Leave("SellButton(Clone)"));
        Choose("SellButton(Clone)");
        Assert.Empty(level.towerList);

        Open(location.sealingList[0]);
        Assert.True(Leave("SealButton(Clone)"));
        Choose("SealButton(Clone)");
        Assert.True(location.sealingList[0].isSealed);

        Open(location.resourceFieldList[0]);
        // The result for the resource button is not asserted; only the occupation after the choice
        // is.
        Leave("ResourceButton(Clone)");
        Choose("ResourceButton(Clone)");
        Assert.True(location.resourceFieldList[0].isOccupied);
        Assert.Empty(EngineHost.Errors);
    }
}
