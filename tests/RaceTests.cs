/*
 * Races level 1 as the player, reaching it through toGarage and toRace and then the countdown.
 * RoadLine.cars holds the grid, with the player in slot 0 and the three rivals after it. Tests
 * teleport cars along z to force places, pickups and the finish. Checks read engine top speeds, UI
 * objects, PlayerPrefs and the captured log. Log offsets from mark let a test look only at
 * messages written after a given point.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Vehicles.Car;
using Velnotia;
using Xunit;

/// <summary>
/// Races level 1 as the player does, moving cars along the road where a test needs a place or a spot.
/// </summary>
public class RaceTests : Play
{
    /// <summary>
    /// Slot 0 is the player's car, as the grid test asserts.
    /// </summary>
    static Transform car(int slot) { return RoadLine.cars[slot].transform; }

    static CarController engine(int slot) { return RoadLine.cars[slot].GetComponent<CarController>(); }

    /// <summary>
    /// Places a car at road height 0. x is across the road and z is along it.
    /// </summary>
    static void put(int slot, float x, float z) { car(slot).position = new Vector3(x, 0, z); }

    static Transform find(string name) { return Object.FindObjectsOfType<Transform>().First(t => t.name == name); }

    /// <summary>
    /// Reports whether name1 to nameN are active. For example, shown("Star", 3) gives three flags
    /// for Star1 to Star3.
    /// </summary>
    static bool[] shown(string name, int count) { return Enumerable.Range(1, count).Select(i => active(name + i)).ToArray(); }

    /// <summary>
    /// From a first run to level 1, just past its countdown.
    /// </summary>
    void race()
    {
        toGarage();
        toRace();
        // 2.7 seconds after loading, the countdown has ended; the countdown test brackets this
        // between 2.4 and 2.7.
        Host.Wait(2.7f);
    }

    /// <summary>
    /// Rivals ahead of the place go past the line, the others fall behind, and the player drives across it.
    /// </summary>
    static void finishAs(int place)
    {
        // Rivals in slots below the place go to z 700, and the rest to 300. For place 2, slot 1
        // goes ahead while slots 2 and 3 fall behind, so the player finishes second.
        for (int i = 1; i < 4; i++) put(i, 0, i < place ? 700 : 300);
        // The player starts at z 595 and is given a second to cross the line.
        put(0, 4, 595);
        Host.Wait(1);
    }

    /// <summary>
    /// A character offset into the log, so later text can be sliced off from it.
    /// </summary>
    int mark() { return log.ToString().Length; }

    string loggedSince(int mark) { return log.ToString().Substring(mark); }

    [Fact]
    public void TheGridHoldsTheBoughtCarAndThreeOtherStrongerRivalsUnderTiltInput()
    {
        toGarage();
        PlayerPrefWrapper.setControlTilt();
        click("NextCarBtn");
        click("BuyBtn");
        toRace();
        CarUserControl player = Assert.Single(Object.FindObjectsOfType<CarUserControl>());
        // The player's car is tagged with the chosen car's name, and it holds slot 0.
        Assert.Equal("Car2", player.tag);
        Assert.Same(RoadLine.cars[0].gameObject, player.gameObject);
        Assert.Equal(new[] { "Car1", "Car3", "Car4" }, RoadLine.cars.Skip(1).Select(c => c.tag).OrderBy(t => t));
        for (int i = 1; i < 4; i++)
        {
            Assert.NotNull(RoadLine.cars[i].GetComponent<MyCarAIControl>());
            // Against a car with no upgrades, rivals get 1.1 times its top speed: Car2's 170 ×
            // 1.1.
            Assert.Equal(170 * 1.1f, engine(i).m_Topspeed, 3);
        }
        Host.Wait(2.7f);
        Assert.True(active("TiltInput"));
        Assert.False(active("TouchInput"));
    }

    [Fact]
    public void UpgradesMeetEqualRivalsAtLevelTwoAndWeakerOnesAtLevelThree()
    {
        toGarage();
        click("UpgradeBtn");
        // The first pass raises Car1 to level 2, with a top speed of 150 + 2 × 10 = 170, and
        // rivals match it. The second pass raises it to level 3, a top speed of 180, and rivals
        // get 0.9 of that.
        foreach (float topSpeed in new[] { 170f, 180 * 0.9f })
        {
            click("UpgradeBtn");
            toRace();
            for (int i = 1; i < 4; i++) Assert.Equal(topSpeed, engine(i).m_Topspeed, 3);
            // Leaving through the pause menu returns to the menu before the next upgrade.
            click("PauseBtn");
            click("PauseMenuBtn");
            Host.Wait(0.1f);
        }
    }

    [Fact]
    public void TheCountdownHoldsRivalsAndInputForThreeSeconds()
    {
        toGarage();
        toRace();
        // Waits of 2.4 and then 2.7 seconds bracket the end of the countdown. Before it, all
        // rivals are off and input is hidden; after it, all three rivals drive.
        Host.Wait(2.4f);
        Assert.All(Object.FindObjectsOfType<MyCarAIControl>(), ai => Assert.False(ai.enabled));
        Assert.False(active("InputMethods"));
        Assert.True(active("CountDownImage"));
        Host.Wait(0.3f);
        Assert.Equal(3, Object.FindObjectsOfType<MyCarAIControl>().Count(ai => ai.enabled));
        Assert.True(active("InputMethods"));
        Assert.False(active("CountDownImage"));
    }

    [Fact]
    public void TouchesSteerAndBrakeTheCarWhoseSpeedShowsInTheChosenUnit()
    {
        toGarage();
        PlayerPrefWrapper.setSpeedTypeKPH();
        toRace();
        // The player starts off-centre at x −8 so steering can be measured. Eleven seconds is
        // enough to reach Car1's top speed of 150.
        put(0, -8, 10);
        Host.Wait(11);
        Assert.Equal(150, engine(0).CurrentSpeed);
        // The speed is held in miles per hour, so the kilometre display shows 150 × 1.609 ≈ 241.
        // Switching the unit shows on the next frame.
        Assert.Equal("241 KM/H", text("SpeedText"));
        PlayerPrefWrapper.setSpeedTypeMPH();
        Host.Frame();
        Assert.Equal("150 ML/H", text("SpeedText"));
        // Holding the right side steers toward positive x, bringing x from −8 into −7..−4.
        Host.Touch(1000, 300);
        Host.Wait(0.5f);
        Host.Release();
        Host.Frame();
        Assert.InRange(car(0).position.x, -7, -4);
        // Holding both sides at once brakes, and a second of it brings 150 down to between 100 and
        // 120.
        Host.Touch(200, 300);
        Host.Touch(1000, 300);
        Host.Wait(1);
        Host.Release();
        Host.Frame();
        Assert.InRange(engine(0).CurrentSpeed, 100, 120);
    }

    [Fact]
    public void RivalsDriveDownTheRoadOntoItsCentreLine()
    {
        toGarage();
        toRace();
        float[] start = RoadLine.cars.Select(c => c.transform.position.z).ToArray();
        Host.Wait(8);
        for (int i = 1; i < 4; i++)
        {
            // Each rival moves more than 50 units along z in eight seconds, and ends within half a
            // unit of x 0.
            Assert.True(car(i).position.z > start[i] + 50);
            Assert.InRange(car(i).position.x, -0.5f, 0.5f);
        }
    }

    [Fact]
    public void ThePositionTextAndRivalLabelsFollowThePlaces()
    {
        toGarage();
        toRace();
        // The values are z positions with the player first. In the first grid the player is at 50,
        // and only slot 2 at 60 is ahead, so "Position 2 /4". The rivals at 40, 60 and 30 get
        // labels 3, 1 and 4. In the second grid the player at 10 is last.
        float[][] grids = { new float[] { 50, 40, 60, 30 }, new float[] { 10, 20, 15, 30 } };
        string[][] labels = { new[] { "Place3", "Place1", "Place4" }, new[] { "Place2", "Place3", "Place1" } };
        string[] texts = { "Position 2 /4", "Position 4 /4" };
        for (int g = 0; g < 2; g++)
        {
            for (int i = 0; i < 4; i++) put(i, car(i).position.x, grids[g][i]);
            Host.Frame();
            Assert.Equal(texts[g], text("PositionText"));
            Assert.Equal(labels[g], RoadLine.cars.Skip(1).Select(c => c.GetComponentInChildren<SpriteRenderer>().sprite.name));
        }
    }

    [Fact]
    public void WinningStopsTheRaceAndPaysStarsAndCoins()
    {
        race();
        // One press selects the hood camera, and finishing swaps it for the auto camera.
        click("CameraBtn");
        string time = text("TimeText");
        Host.Wait(1);
        Assert.Matches(@"^Time: 0:0\d:\d\d$", text("TimeText"));
        Assert.NotEqual(time, text("TimeText"));
        finishAs(1);
        foreach (string key in new[] { "star_1", "star_2", "star_3", "completed" }) Assert.Equal(1, PlayerPrefs.GetInt("madlevel_1_" + key));
        // First place pays 250 plus 1000 for each of its three stars on top of the 25000 seeded
        // coins.
        Assert.Equal(25000 + 3 * 1000 + 250, PlayerPrefWrapper.getCoins());
        Assert.True(active("AutoCamRig"));
        Assert.False(active("HoodCamera"));
        Assert.False(active("PauseBtn") || active("CameraBtn") || active("TimeText"));
        Assert.True(active("FinishScreen"));
        // Car audio is fading right after the finish and is silent by six seconds later.
        Assert.InRange(CarAudio.globalVolumeMultiplier, 0.01f, 0.29f);
        Host.Wait(6);
        Assert.Equal(0, CarAudio.globalVolumeMultiplier);
    }

    [Fact]
    public void TheFinishScreenRanksThePlayerAndASecondPlaceOpensTheDueRatePrompt()
    {
        race();
        // With one game left, the next finish brings the rate prompt in place of an interstitial
        // ad.
        RateController.setGamesLeft(1);
        int before = mark();
        finishAs(2);
        string time = StringUtil.formatTime(Object.FindObjectOfType<TimeLapSystem>().time);
        Assert.Equal("You\t\t\t\t\t" + time, text("Place2"));
        string[] names = Object.FindObjectOfType<FinishScreenController>().names;
        foreach (int place in new[] { 1, 3, 4 }) Assert.Contains(text("Place" + place), names);
        Assert.Equal(new[] { false, true, false, false }, shown("PlaceImage", 4));
        Assert.Equal(new[] { false, true, false, false }, shown("Highlight", 4));
        // Second place earns two stars, and 250 + 2 × 1000 gives the 2250 reward.
        Assert.Equal(new[] { true, true, false }, shown("Star", 3));
        Assert.Equal("2250", text("RewardText"));
        Assert.Contains("Rate dialog", loggedSince(before));
        Assert.DoesNotContain("interstitial", loggedSince(before));
    }

    [Fact]
    public void TheRatePromptComesWhenItsCountRunsOutUntilTheGameIsRated()
    {
        race();
        // Starting from two, the first finish only counts down and shows an ad, and the second
        // prompts. Once the player answers RATED, a count reset to 1 brings no further prompt.
        RateController.setGamesLeft(2);
        foreach (bool prompt in new[] { false, true, false })
        {
            int before = mark();
            finishAs(3);
            Assert.Equal(prompt, loggedSince(before).Contains("Rate dialog"));
            Assert.Equal(!prompt, loggedSince(before).Contains("Heyzap: interstitial ad shown"));
            if (prompt)
            {
                MobileNativeRateUs.current.Answer(MNDialogResult.RATED);
                Assert.Contains("OpenURL: market://", loggedSince(before));
                RateController.setGamesLeft(1);
            }
            click("RestartBtn");
            // Restarting takes the loading screen and the countdown, about 3.5 + 2.7 seconds,
            // before the next finish.
            Host.Wait(6.2f);
        }
    }

    [Fact]
    public void ALevelWhoseNameIsNoNumberPaysNoRewards()
    {
        // The reward system logs a FormatException here, so Dispose must not fail on it.
        expectsException = true;
        // A scene named Bonus holds only a RewardSystem. Its name does not parse as a level
        // number, and every place then pays 0.
        SceneManager.Register("Bonus", () => new GameObject("Rewards").AddComponent<RewardSystem>());
        Host.Load("Bonus");
        Host.Frame();
        Assert.True(logged("FormatException"));
        RewardSystem rewards = Object.FindObjectOfType<RewardSystem>();
        Assert.All(Enumerable.Range(1, 4), place => Assert.Equal(0, rewards.GetRewardForPlace(place)));
    }

    [Fact]
    public void PauseFreezesTheRaceAndShowsThePlaceRewardsUntilResumedOrLeft()
    {
        race();
        click("PauseBtn");
        // Pausing sets the time scale to 0, so the cars hold still through a second of waiting.
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.False(active("PauseBtn"));
        Vector3[] at = RoadLine.cars.Select(c => c.transform.position).ToArray();
        Host.Wait(1);
        // The pause screen lists each place's reward: 250 plus 1000 per star, from three stars
        // down to none.
        Assert.Equal(new[] { "3250", "2250", "1250", "250" }, Enumerable.Range(1, 4).Select(i => text("Reward" + i)));
        Assert.Equal(at, RoadLine.cars.Select(c => c.transform.position));
        click("ResumeBtn");
        Assert.False(active("PauseScreen"));
        Assert.False(AudioListener.pause);
        Host.Wait(1);
        Assert.All(Enumerable.Range(0, 4), i => Assert.True(car(i).position.z > at[i].z));
        click("PauseBtn");
        // Leaving the race from pause restores the time scale and unpauses the audio.
        click("PauseMenuBtn");
        Host.Frame();
        Assert.Equal("FirstScene", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void TheCameraButtonCyclesCamerasNitroShakesTheViewAndTheAutoCamStopsNearTheLine()
    {
        race();
        string[] cameras = { "HoodCamera", "RearCamera", "AutoCamRig" };
        foreach (string shown in cameras)
        {
            click("CameraBtn");
            // Each press shows exactly one camera, in the order hood, rear, then auto.
            Assert.Equal(cameras.Select(c => c == shown), cameras.Select(active));
        }
        // At z 195 the player drives into the nitro pickup. The boost shakes the camera, and three
        // seconds later the camera is still again.
        put(0, 4, 195);
        Host.Wait(1);
        Assert.NotEqual(Vector3.zero, Camera.main.transform.localPosition);
        Host.Wait(3);
        Assert.Equal(Vector3.zero, Camera.main.transform.localPosition);
        AutoCam autoCam = Object.FindObjectOfType<AutoCam>();
        Assert.True(autoCam.enabled);
        // Near the finish the auto camera switches itself off.
        put(0, 4, 555);
        Host.Wait(0.5f);
        Assert.False(autoCam.enabled);
    }

    [Fact]
    public void OnlyThePlayersCarPicksUpNitroForAThreeSecondBoost()
    {
        race();
        // A rival at the pickup leaves it in place and keeps its 150 × 1.1 = 165 top speed.
        put(1, 4, 200);
        Host.Wait(0.2f);
        Assert.True(active("NitroPickup"));
        Assert.False(active("NitroFlame"));
        Assert.Equal(165, engine(1).m_Topspeed);
        put(0, 4, 195);
        Host.Wait(1);
        // The player's boost raises the top speed to 450 for three seconds, then drops it back to
        // 150.
        Assert.Equal(450, engine(0).m_Topspeed);
        Assert.True(active("NitroFlame") && active("NitroIcon"));
        Assert.True(AudioManager.GetInstance().isSoundPlaying("Nitro"));
        Assert.False(active("NitroPickup"));
        Host.Wait(3);
        Assert.Equal(150, engine(0).m_Topspeed);
        Assert.False(active("NitroFlame") || active("NitroIcon"));
        Assert.False(AudioManager.GetInstance().isSoundPlaying("Nitro"));

        NitroController nitro = car(0).GetComponent<NitroController>();
        nitro.turnNitroOn();
        Host.Wait(1);
        // A second turnNitroOn one second into a boost does not keep the speed raised: it is back
        // to 150 five seconds after the first call.
        nitro.turnNitroOn();
        Host.Wait(4);
        Assert.Equal(150, engine(0).m_Topspeed);
    }

    [Fact]
    public void OnlyThePlayersCarSplashesTheBarrel()
    {
        race();
        // A rival passing the barrel near z 100 makes no splash; the player does.
        put(1, 4, 100);
        Host.Wait(0.2f);
        Assert.False(active("Splash"));
        put(0, 4, 96);
        Host.Wait(1);
        Assert.True(active("Splash"));
    }

    [Fact]
    public void SoundsPlayAndStopByTheirExactKeys()
    {
        AudioManager sounds = AudioManager.GetInstance();
        toGarage();
        Assert.False(sounds.isSoundPlaying("MenuMusic"));
        Host.Wait(4);
        Assert.True(sounds.isSoundPlaying("MenuMusic"));
        // Stopping a key that is not playing is allowed. In the race "theme" plays, but keys are
        // case-sensitive, so "Theme" is not found and a warning is logged.
        sounds.stopSoundByKey("theme");
        toRace();
        Assert.False(sounds.isSoundPlaying("MenuMusic"));
        Assert.True(sounds.isSoundPlaying("theme"));
        Assert.False(sounds.isSoundPlaying("Theme"));
        Assert.True(logged("AudioManager: no sound with key Theme"));
    }

    [Fact]
    public void TheRaceSceneryMoves()
    {
        // The skybox is cleared first so the check proves the race scene set one of its three
        // skies.
        RenderSettings.skybox = null;
        toGarage();
        toRace();
        Assert.Contains(RenderSettings.skybox.name, new[] { "Sky1", "Sky2", "Sky3" });
        Transform balloon = find("Balloon"), spinner = find("Spinner"), beacon = find("Beacon"), helicopter = find("Helicopter");
        Mesh arrows = find("SideArrows").GetComponent<MeshFilter>().mesh;
        Vector3 balloonAt = balloon.position;
        Quaternion spin = spinner.rotation;
        float arrowU = arrows.uv[0].x;
        float least = 1, most = 0;
        // Over 200 frames the beacon's scale swings between 0.2 and 1. The balloon moves, the
        // spinner turns, and the arrows' texture scrolls.
        for (int i = 0; i < 200; i++)
        {
            Host.Frame();
            least = System.Math.Min(least, beacon.localScale.x);
            most = System.Math.Max(most, beacon.localScale.x);
        }
        Assert.Equal(0.2f, least, 3);
        Assert.Equal(1f, most, 3);
        Assert.NotEqual(balloonAt, balloon.position);
        Assert.NotEqual(spin, spinner.rotation);
        Assert.NotEqual(arrowU, arrows.uv[0].x);
        Host.Wait(4);
        BezierCurve flightPath = find("HelicopterPath").GetComponent<BezierCurve>();
        // After four more seconds the helicopter rests on its path's end point.
        Assert.Equal(flightPath.GetPoint(1), helicopter.position);

        CurveMover back = new GameObject("Back").AddComponent<CurveMover>();
        back.path = flightPath;
        // A mover set to start in reverse is, after a second, more than 50 units along z from the
        // curve's first point.
        back.startReverse = true;
        Host.Wait(1);
        Assert.True(back.transform.position.z > flightPath.GetPoint(0).z + 50);
    }
}
