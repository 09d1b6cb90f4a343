/*
 * Drives the garage screen from a first run, reaching it through the base class's toGarage and
 * reading the screen only by object names: which objects are active, what a Text says and how far
 * a stat bar is scaled. The first run starts with 25000 coins, and the expected coin counts are
 * traced from that. Car1 comes owned; Car2 to Car4 are locked. Buying and upgrading are checked
 * both in the stored data and on screen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : Play
{
    /// <summary>
    /// A stat bar is drawn by its Image's horizontal scale. First throws if no Image has that name.
    /// </summary>
    static float bar(string name)
    {
        return Object.FindObjectsOfType<Image>().First(i => i.name == name).rectTransform.localScale.x;
    }

    /// <summary>
    /// Each stat is divided by the value that fills its bar. For example, an acceleration of 200
    /// over 400 gives 0.5, compared to four decimal places.
    /// </summary>
    static void assertBars(float acceleration, float control, float topSpeed)
    {
        Assert.Equal(acceleration / 400, bar("AccelerationBar"), 4);
        Assert.Equal(control / 100, bar("ControlBar"), 4);
        Assert.Equal(topSpeed / 340, bar("TopSpeedBar"), 4);
    }

    [Fact]
    public void ArrowsBrowseTheCarsWithTheirPricesButtonsAndStats()
    {
        toGarage();
        // Car1 is the first car and is owned, so there is no BuyBtn and no PrevCarBtn.
        Assert.True(active("Car1") && active("NextCarBtn"));
        Assert.False(active("Car2") || active("PrevCarBtn") || active("BuyBtn"));
        // For an owned car PriceText shows the next upgrade's price. Five thousand is what an
        // upgrade takes in the upgrade tests below.
        Assert.Equal("5000", text("PriceText"));
        Assert.True(active("UpgradeBtn") && active("GoToLevelsBtn"));
        assertBars(200, 40, 150);

        click("NextCarBtn");
        Assert.True(active("Car2") && active("PrevCarBtn") && active("BuyBtn"));
        Assert.False(active("Car1") || active("UpgradeBtn") || active("GoToLevelsBtn"));
        // For a locked car PriceText shows its purchase price instead, and Upgrade and GoToLevels
        // give way to Buy.
        Assert.Equal("20000", text("PriceText"));
        assertBars(240, 50, 170);

        click("NextCarBtn");
        click("NextCarBtn");
        Assert.True(active("Car4"));
        // Car4 is the last car, so NextCarBtn hides there. Three steps back return to the first
        // car.
        Assert.False(active("Car3") || active("NextCarBtn"));
        Assert.Equal("100000", text("PriceText"));
        for (int i = 0; i < 3; i++) click("PrevCarBtn");
        Assert.True(active("Car1") && active("NextCarBtn"));
        Assert.False(active("Car4") || active("PrevCarBtn"));
    }

    [Fact]
    public void BuyingACarUnlocksItAndTakesItsPrice()
    {
        toGarage();
        click("NextCarBtn");
        click("BuyBtn");
        // 25000 seeded coins minus Car2's 20000 price.
        Assert.Equal(5000, PlayerPrefWrapper.getCoins());
        Assert.False(CarDataMapper.getData("Car2").isLocked);
        Assert.False(active("BuyBtn"));
        Assert.True(active("UpgradeBtn") && active("GoToLevelsBtn"));
        // Once Car2 is bought, PriceText switches to its upgrade price.
        Assert.Equal("8000", text("PriceText"));
        // MoneyLabel is only checked after a second, so its update need not come in the same
        // frame.
        Host.Wait(1);
        Assert.Equal("5000", text("MoneyLabel"));
    }

    [Fact]
    public void BuyingNeedsTheWholePriceAndMayTakeTheLastCoin()
    {
        toGarage();
        click("NextCarBtn");
        // One coin short of the 20000 price refuses the purchase and changes nothing.
        PlayerPrefWrapper.setCoins(19999);
        click("BuyBtn");
        Assert.Equal("Not enough cash", text("DialogText"));
        Assert.Equal(19999, PlayerPrefWrapper.getCoins());
        Assert.True(CarDataMapper.getData("Car2").isLocked);

        // The exact price is enough and leaves zero coins.
        PlayerPrefWrapper.setCoins(20000);
        click("BuyBtn");
        Assert.Equal(0, PlayerPrefWrapper.getCoins());
        Assert.False(CarDataMapper.getData("Car2").isLocked);
    }

    [Fact]
    public void UpgradeRaisesTheLevelAndStatsForItsPrice()
    {
        toGarage();
        click("UpgradeBtn");
        CarData car = CarDataMapper.getData("Car1");
        Assert.Equal(1, car.levelUpgrade);
        // One upgrade adds 20 acceleration, 10 top speed and 5 control to Car1's 200, 150 and 40.
        Assert.Equal(220, car.acceleration);
        Assert.Equal(160, car.topSpeed);
        Assert.Equal(45, car.control);
        // 25000 minus the 5000 upgrade.
        Assert.Equal(20000, PlayerPrefWrapper.getCoins());
        Assert.True(active("UpgradeBar1"));
        Assert.False(active("UpgradeBar2"));
        assertBars(220, 45, 160);

        // One coin below the upgrade price is refused, and the level stays at 1.
        PlayerPrefWrapper.setCoins(4999);
        click("UpgradeBtn");
        Assert.Equal("Not enough cash", text("DialogText"));
        Assert.Equal(4999, PlayerPrefWrapper.getCoins());
        Assert.Equal(1, CarDataMapper.getData("Car1").levelUpgrade);
    }

    [Fact]
    public void UpgradingStopsAtTheCap()
    {
        toGarage();
        // Three upgrades reach the cap of 3 that the first run seeds, costing 3 × 5000 and leaving
        // 10000.
        for (int i = 0; i < 3; i++) click("UpgradeBtn");
        Assert.Equal(3, CarDataMapper.getData("Car1").levelUpgrade);
        Assert.Equal(10000, PlayerPrefWrapper.getCoins());
        Assert.False(active("UpgradeBtn") || active("PriceBox"));
        Assert.True(active("UpgradeBar3") && active("GoToLevelsBtn"));

        // The button is hidden at the cap, so the handler is called directly. Level, stats and
        // coins stay put: acceleration is still 200 + 3 × 20.
        Object.FindObjectOfType<MainMenuButtonHandler>().upgradeThisCar();
        CarData car = CarDataMapper.getData("Car1");
        Assert.Equal(3, car.levelUpgrade);
        Assert.Equal(260, car.acceleration);
        Assert.Equal(10000, PlayerPrefWrapper.getCoins());
    }

    [Fact]
    public void GoingToTheLevelsChoosesTheShownCar()
    {
        toGarage();
        click("NextCarBtn");
        click("BuyBtn");
        click("GoToLevelsBtn");
        // Leaving for the levels stores the car shown at that moment as the chosen one.
        Assert.Equal("Car2", PlayerPrefWrapper.getChoosenCar());
    }
}
