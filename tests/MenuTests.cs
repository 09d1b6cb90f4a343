/*
 * Covers the main menu, reached through the intro and the three tutorial tips. It checks how the
 * two layouts and the settings and shop windows replace one another, the camera flight to the
 * level list and back, the one-time tutorial, and the social buttons. Fades are checked through
 * their log lines, and the social links through logged OpenURL calls. A static package list
 * decides whether an app counts as installed.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// Like toGarage, but without pressing Play, so the first layout stays shown.
    /// </summary>
    void toMenu()
    {
        Host.Load("CompanyIntroScene");
        // The intro moves on to the menu scene about two seconds after loading.
        Host.Wait(2.3f);
        for (int i = 0; i < 3; i++) click("NextTipBtn");
        // The short wait lets the tutorial canvas close after its last tip.
        Host.Wait(0.1f);
    }

    [Fact]
    public void ButtonsSwitchLayoutsAndWindowsHideAndRestoreTheShownOne()
    {
        toMenu();
        // A window hides the current layout and both corner buttons. Closing it brings back
        // whichever layout was shown, not always the first one.
        click("SettingsBtn");
        Assert.True(active("SettingsWindow"));
        Assert.False(active("FirstSceneUI") || active("ShopBtn") || active("SettingsBtn"));
        click("CloseSettingsBtn");
        Assert.False(active("SettingsWindow"));
        Assert.True(active("FirstSceneUI") && active("ShopBtn") && active("SettingsBtn"));
        Assert.False(active("SecondSceneUI"));

        click("PlayBtn");
        Assert.True(active("SecondSceneUI"));
        Assert.False(active("FirstSceneUI"));
        click("ShopBtn");
        Assert.True(active("ShopWindow"));
        Assert.False(active("SecondSceneUI") || active("ShopBtn") || active("SettingsBtn"));
        click("CloseShopBtn");
        Assert.False(active("ShopWindow"));
        Assert.True(active("SecondSceneUI") && active("ShopBtn") && active("SettingsBtn"));
        Assert.False(active("FirstSceneUI"));

        click("IntroBtn");
        Assert.True(active("FirstSceneUI"));
        Assert.False(active("SecondSceneUI"));
    }

    [Fact]
    public void CameraFliesToTheLevelListAndBackToTheGarage()
    {
        toGarage();
        click("GoToLevelsBtn");
        Assert.True(logged("Overlay - START fade OUT"));
        Assert.True(logged("Underlay - START fade IN"));
        Assert.False(active("SecondSceneUI") || active("ShopBtn") || active("SettingsBtn"));
        // At 9.5 seconds the flight is still underway with nothing shown. By 10.5 the level
        // buttons are up and the overlay is gone.
        Host.Wait(9.5f);
        Assert.False(active("Levels") || active("BackBtn"));
        Host.Wait(1);
        Assert.True(active("Level1Btn") && active("BackBtn"));
        Assert.False(active("Overlay"));

        click("BackBtn");
        // Going back reverses the two fades, and the flight back takes the same time.
        Assert.True(logged("Overlay - START fade IN"));
        Assert.True(logged("Underlay - START fade OUT"));
        Assert.False(active("Levels") || active("BackBtn"));
        Assert.True(active("Overlay"));
        Host.Wait(9.5f);
        Assert.False(active("SecondSceneUI"));
        Host.Wait(1);
        Assert.True(active("GoToLevelsBtn") && active("ShopBtn") && active("SettingsBtn"));
    }

    [Fact]
    public void FirstVisitTutorialStepsThroughTipsOnce()
    {
        Host.Load("CompanyIntroScene");
        Host.Wait(2.3f);
        Assert.Equal("Welcome! Win races to earn coins.", text("TutorialText"));
        // The first tip hides Play, Shop and the social buttons. Later tips reveal them step by
        // step.
        Assert.False(active("PlayBtn") || active("ShopBtn") || active("FacebookBtn"));
        click("NextTipBtn");
        Assert.Equal("Buy and upgrade cars in the garage; the shop sells more coins.", text("TutorialText"));
        Assert.True(active("ShopBtn") && active("SettingsBtn"));
        click("NextTipBtn");
        Assert.Equal("Press Play, pick a car and race!", text("TutorialText"));
        click("NextTipBtn");
        Host.Wait(0.1f);
        Assert.False(active("TutorialCanvas"));
        click("PlayBtn");
        Assert.True(active("SecondSceneUI"));

        // Reloading the menu with the save kept shows no tutorial, so it runs only on the first
        // visit.
        Host.Load("FirstScene");
        Host.Wait(1);
        Assert.False(active("TutorialCanvas"));
        Assert.True(active("ShopBtn"));
    }

    [Fact]
    public void SocialButtonsOpenTheAppWhenInstalledElseTheBrowser()
    {
        toMenu();
        click("FacebookBtn");
        click("TwitterBtn");
        click("VkBtn");
        Assert.True(logged("OpenURL: http://www.facebook.com/VelnotiaOfficial"));
        Assert.True(logged("OpenURL: http://www.twitter.com/area_730"));
        Assert.True(logged("OpenURL: http://vk.com/velnotia"));
        try
        {
            AndroidJavaObject.installedPackages.Add("com.facebook.katana");
            AndroidJavaObject.installedPackages.Add("com.twitter.android");
            // With the apps present, their own URL schemes are opened instead of the web pages.
            click("FacebookBtn");
            click("TwitterBtn");
            Assert.True(logged("OpenURL: fb://page/VelnotiaOfficial"));
            Assert.True(logged("OpenURL: twitter://user?screen_name=area_730"));
        }
        finally
        {
            AndroidJavaObject.installedPackages.Clear();
        }
    }
}
