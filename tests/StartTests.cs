/*
 * Checks the intro scene on first and later starts. A first run seeds 25000 coins, an upgrade cap
 * of 3 and Car1 as the chosen car, starts the ad service and moves to the menu about two seconds
 * in. A later start keeps whatever the save already holds.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void FirstRunSeedsTheGameStartsAdsAndOpensTheMenu()
    {
        Host.Load("CompanyIntroScene");
        Host.Wait(1);
        Assert.Equal("CompanyIntroScene", Application.loadedLevelName);
        Assert.Equal(25000, PlayerPrefWrapper.getCoins());
        Assert.Equal(3, PlayerPrefWrapper.getMaxCountLevelUpgrate());
        Assert.Equal("Car1", PlayerPrefWrapper.getChoosenCar());
        Assert.True(logged("Heyzap: started"));
        Host.Wait(1.1f);
        Assert.Equal("FirstScene", Application.loadedLevelName);
        Assert.True(active("FirstSceneUI"));
        Assert.False(active("SecondSceneUI"));
    }

    [Fact]
    public void ALaterStartKeepsTheSavedGame()
    {
        Host.Load("CompanyIntroScene");
        Host.Wait(1);
        PlayerPrefWrapper.setCoins(7);
        // Loading the intro again must not reseed over the saved 7 coins.
        Host.Load("CompanyIntroScene");
        Host.Wait(1);
        Assert.Equal(7, PlayerPrefWrapper.getCoins());
    }
}
