/*
 * Checks how coins reach the player from the garage screen. Each rewarded video adds 999 coins
 * (25000 to 25999 to 26998), and the money label catches up only after a short wait. An ad that is
 * closed early adds nothing, and an ad that is not available shows a dialog instead. The shop adds
 * 40000 coins only when the purchase is paid, and it stays open either way.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;

public class CoinsTests : Play
{
    [Fact]
    public void RewardedVideoAddsCoinsAndTheLabelCountsUp()
    {
        toGarage();
        click("FreeCoinsBtn");
        Assert.True(logged("GameAnalytics: WatchInterestial"));
        Assert.Equal(25999, PlayerPrefWrapper.getCoins());
        // Right after the reward the label still shows the old balance; it reaches the new one
        // only after the 0.2 s wait.
        Assert.Equal("25000", text("MoneyLabel"));
        Host.Wait(0.2f);
        Assert.Equal("25999", text("MoneyLabel"));

        // The flag is reset right after this click, so the next click is rewarded again.
        HZIncentivizedAd.closedEarly = true;
        click("FreeCoinsBtn");
        HZIncentivizedAd.closedEarly = false;
        Assert.Equal(25999, PlayerPrefWrapper.getCoins());
        click("FreeCoinsBtn");
        Assert.Equal(26998, PlayerPrefWrapper.getCoins());
    }

    [Fact]
    public void RewardedVideoThatIsNotAvailableShowsADialog()
    {
        toGarage();
        HZIncentivizedAd.setDisplayListener(null);
        HZIncentivizedAd.show("default");
        click("FreeCoinsBtn");
        Assert.Equal("Video is not available at the moment", text("DialogText"));
        Assert.Equal(25000, PlayerPrefWrapper.getCoins());
    }

    [Fact]
    public void ShopSellsCoinsOnlyWhenPaid()
    {
        toGarage();
        click("ShopBtn");
        Host.Wait(0.1f);
        click("Buy40kBtn");
        Assert.Equal("Purchase has been cancelled", text("DialogText"));
        Assert.Equal(25000, PlayerPrefWrapper.getCoins());
        Assert.True(active("CloseShopBtn"));

        // Without this flag the same purchase was cancelled above and left the balance at 25000.
        StoreInventory.nextPurchasePaid = true;
        click("Buy40kBtn");
        Assert.Equal("You have + $40 000!", text("DialogText"));
        Assert.Equal(65000, PlayerPrefWrapper.getCoins());
        Assert.True(active("CloseShopBtn"));

        // An unknown item id ends in the error dialog and leaves the balance unchanged.
        StoreInventory.BuyItem("nope");
        Assert.Equal("Unexpected store error", text("DialogText"));
        Assert.Equal(65000, PlayerPrefWrapper.getCoins());
    }
}
