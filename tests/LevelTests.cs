/*
 * Follows the path from the garage, through the level list and the loading screen, to the race
 * scene named "1". It also checks that the level list's back button returns to the menu scene, and
 * that a restart from the finish screen reloads the race. Timings bracket the loading screen,
 * which lasts roughly three seconds.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    static readonly string[] tips = { "Upgrade your car to race stronger rivals.", "Drive through nitro for a burst of speed.",
        "Finish in the top three to earn stars." };

    [Fact]
    public void LevelButtonLoadsTheRaceThroughTheLoadingScreen()
    {
        toGarage();
        click("GoToLevelsBtn");
        // The camera flight to the level list takes over ten seconds before Level1Btn is active.
        Host.Wait(11);
        click("Level1Btn");
        Host.Frame();
        Assert.Equal("LoadingScene", Application.loadedLevelName);
        Host.Frame();
        Assert.Contains(text("TipText"), tips);
        // At 2.8 seconds the loading screen is still up, and by 3.3 the race has loaded.
        Host.Wait(2.8f);
        Assert.Equal("LoadingScene", Application.loadedLevelName);
        Host.Wait(0.5f);
        Assert.Equal("1", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelectionBackGoesToTheMenu()
    {
        // The intro runs first so the first-run save exists before LevelSelection is loaded
        // directly.
        Host.Load("CompanyIntroScene");
        Host.Wait(1);
        Host.Load("LevelSelection");
        click("BackBtn");
        Host.Frame();
        Assert.Equal("FirstScene", Application.loadedLevelName);
    }

    [Fact]
    public void RestartFromTheFinishScreenReloadsTheRaceThroughTheLoadingScreen()
    {
        toGarage();
        toRace();
        Host.Wait(20);
        click("RestartBtn");
        Host.Frame();
        Assert.Equal("LoadingScene", Application.loadedLevelName);
        Host.Wait(3.5f);
        Assert.Equal("1", Application.loadedLevelName);
        Assert.True(active("CountDown"));
    }
}
