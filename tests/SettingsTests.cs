/*
 * Checks the two places where control and speed-unit choices are made: the menu's settings window
 * and the ChooseControl scene. Each click is checked through the stored PlayerPrefs value and, in
 * the window, through the On or Off sprite of each button.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : Play
{
    /// <summary>
    /// Returns the sprite name of the first Image with that name. The button state is read from
    /// this name, which ends in On or Off.
    /// </summary>
    static string sprite(string name)
    {
        return Object.FindObjectsOfType<Image>().First(i => i.name == name).sprite.name;
    }

    [Fact]
    public void SettingsWindowStoresTheChoicesAndSwapsTheirLooks()
    {
        toGarage();
        click("SettingsBtn");
        Host.Wait(0.1f);
        Assert.Equal("TouchBtnOn", sprite("TouchBtn"));
        Assert.Equal("TiltBtnOff", sprite("TiltBtn"));
        // A first run defaults to touch steering and miles per hour.
        Assert.Equal("MphBtnOn", sprite("MphBtn"));

        click("TiltBtn");
        // A second click on the selected option keeps it selected, because the buttons pick an
        // option and do not toggle it.
        click("TiltBtn");
        Assert.Equal("CONTROL_TYPE_TILT", PlayerPrefWrapper.getControlType());
        Assert.Equal("TiltBtnOn", sprite("TiltBtn"));
        Assert.Equal("TouchBtnOff", sprite("TouchBtn"));
        click("KphBtn");
        Assert.Equal("SPPED_TYPE_KPH", PlayerPrefWrapper.getSpeedType());
        Assert.Equal("KphBtnOn", sprite("KphBtn"));
        Assert.Equal("MphBtnOff", sprite("MphBtn"));

        click("TouchBtn");
        click("MphBtn");
        Assert.Equal("CONTROL_TYPE_TOUCH", PlayerPrefWrapper.getControlType());
        Assert.Equal("SPPED_TYPE_MPH", PlayerPrefWrapper.getSpeedType());
        Assert.Equal("TouchBtnOn", sprite("TouchBtn"));
        Assert.Equal("KphBtnOff", sprite("KphBtn"));
    }

    [Fact]
    public void ChooseControlStoresTheChoicesAndReturnsToTheMenu()
    {
        Host.Load("CompanyIntroScene");
        Host.Wait(1);
        // The intro runs first so the first-run save exists before ChooseControl is loaded
        // directly.
        Host.Load("ChooseControl");
        click("TiltBtn");
        click("KphBtn");
        Assert.Equal("CONTROL_TYPE_TILT", PlayerPrefWrapper.getControlType());
        Assert.Equal("SPPED_TYPE_KPH", PlayerPrefWrapper.getSpeedType());
        click("TouchBtn");
        click("MphBtn");
        Assert.Equal("CONTROL_TYPE_TOUCH", PlayerPrefWrapper.getControlType());
        Assert.Equal("SPPED_TYPE_MPH", PlayerPrefWrapper.getSpeedType());
        // MenuBtn leaves for the menu scene on the next frame.
        click("MenuBtn");
        Host.Frame();
        Assert.Equal("FirstScene", Application.loadedLevelName);
    }
}
