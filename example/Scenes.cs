// The game's scenes, built in code as the scene files would hold them: their objects, components and inspector values.
using System.Reflection;
using FinishUI;
using UIController;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Vehicles.Car;
using Velnotia;
using Velnotia.Core;

public static class Scenes
{
    /// <summary>
    /// The race scene's name, registered in Register and loaded by the Level1Btn buttons of the
    /// menu and of the level selection.
    /// </summary>
    public const string RaceLevel = "1";

    /// <summary>
    /// Garage values of Car1 to Car4: acceleration, top speed, control, price, upgrade price.
    /// </summary>
    static readonly int[,] carStats = {
        { 200, 150, 40, 0, 5000 },
        { 240, 170, 50, 20000, 8000 },
        { 280, 190, 60, 50000, 12000 },
        { 320, 220, 70, 100000, 20000 },
    };

    public static void Register()
    {
        // Resources are added under names. Sounds get a "Sounds/" prefix and skies do not.
        foreach (string sky in new[] { "Sky1", "Sky2", "Sky3" }) Host.AddResource(sky, new Material(sky));
        foreach (string sound in new[] { "MenuMusic", "theme", "BtnClick", "PopUp", "StartEngine", "buy", "Nitro" })
            Host.AddResource("Sounds/" + sound, new AudioClip(sound));
        // Each scene name maps to its builder method, and none is called here. The intro loads
        // FirstSceneName after its delay, so these names must match the ones the scenes load.
        SceneManager.Register(CoreConfig.IntroSceneName, intro);
        SceneManager.Register(CoreConfig.FirstSceneName, firstScene);
        SceneManager.Register(CoreConfig.LoadingSceneName, loading);
        SceneManager.Register(RaceLevel, race);
        SceneManager.Register("ChooseControl", chooseControl);
        SceneManager.Register("LevelSelection", levelSelection);
    }

    static void intro()
    {
        add<CompanyIntroSceneController>(obj("CompanyIntro"));
    }

    static void firstScene()
    {
        // The camera helper tags this camera "MainCamera". Its position equals the first point of
        // GarageCameraPath below.
        GameObject mainCamera = camera("Main Camera", null);
        mainCamera.transform.position = new Vector3(0, 2, -8);

        // The cars come first, so each has its data when the garage's Awake reads it.
        GameObject platform = obj("Platform");
        add<PlatformSpinner>(platform);
        GameObject[] cars = new GameObject[4];
        // The car helper places CarN at x = (N - 1) * 6, under Platform, so Car1 to Car4 sit at x
        // 0, 6, 12 and 18 in Platform's space.
        for (int i = 0; i < cars.Length; i++) cars[i] = car(i + 1, platform);

        GameObject camMover = obj("GarageCamera");
        add<GarageCameraMover>(camMover).destinationRot = new Vector3(30, 90, 0);
        // The path starts at the main camera's own position (0, 2, -8) and rises to (14, 8, 2).
        add<BezierCurve>(obj("GarageCameraPath", camMover)).points = new[] {
            new Vector3(0, 2, -8), new Vector3(6, 3, -8), new Vector3(12, 6, -4), new Vector3(14, 8, 2) };
        add<BaloonMover>(obj("Balloon", null, -20, 15, 30));

        GameObject master = obj("Master");
        // MasterController and FirstSceneController share one object. The buttons below take their
        // methods as listeners, so both must exist before those buttons are made.
        MasterController masterController = add<MasterController>(master);
        FirstSceneController firstSceneController = add<FirstSceneController>(master);
        add<AudioController>(master);

        GameObject canvas = obj("Canvas");
        add<MainMenuUIController>(canvas);
        GameObject firstUi = obj("FirstSceneUI", canvas);
        button("PlayBtn", firstUi, masterController.gotoGarageBtn);
        button("FacebookBtn", firstUi, firstSceneController.facebookBtnAction);
        button("TwitterBtn", firstUi, firstSceneController.twitterBtnAction);
        button("VkBtn", firstUi, firstSceneController.vkBtnAction);

        GameObject garage = obj("SecondSceneUI", canvas);
        GarageUiController garageUi = add<GarageUiController>(garage);
        garageUi.moneyLabel = text("MoneyLabel", garage, "");
        garageUi.accelerationBar = add<Image>(obj("AccelerationBar", garage));
        garageUi.controlBar = add<Image>(obj("ControlBar", garage));
        garageUi.topSpeedBar = add<Image>(obj("TopSpeedBar", garage));
        garageUi.bars = new[] { obj("UpgradeBar1", garage), obj("UpgradeBar2", garage), obj("UpgradeBar3", garage) };
        MainMenuButtonHandler menu = add<MainMenuButtonHandler>(obj("Garage"));
        // The garage handler gets the same four car objects, in Car1 to Car4 order, and shares the
        // garage UI's MoneyLabel Text instead of getting a second one.
        menu.Cars = cars;
        menu.moneyLabel = garageUi.moneyLabel;
        menu.leftArrow = button("PrevCarBtn", garage, menu.SetPrevCar).gameObject;
        menu.rightArrow = button("NextCarBtn", garage, menu.SetNextCar).gameObject;
        text("PriceText", obj("PriceBox", garage), "").gameObject.tag = "Price";
        button("BuyBtn", garage, menu.buyThisCar).gameObject.tag = "Buy";
        button("UpgradeBtn", garage, menu.upgradeThisCar).gameObject.tag = "Upgrade";
        // This button gets two listeners. UnityEvent calls them in the order they were added, so
        // the car is remembered before the camera starts moving.
        Button goToLevels = button("GoToLevelsBtn", garage, menu.rememberThisCarAsChoosen);
        goToLevels.onClick.AddListener(masterController.moveCamTowards);
        goToLevels.gameObject.tag = "GoToLevelsBtn";
        add<ScaleInOut>(goToLevels.gameObject);
        button("FreeCoinsBtn", garage, masterController.showRewardedVideo);
        button("IntroBtn", garage, masterController.gotoIntro);

        masterController.FirstSceneUI = firstUi;
        masterController.SecondSceneUI = garage;
        // These two buttons are stored as GameObjects. They must be set before the tutorial tips
        // are built, since the second tip lists them.
        masterController.settingsBtn = button("SettingsBtn", canvas, masterController.showSettingsWindow).gameObject;
        masterController.shopBtn = button("ShopBtn", canvas, masterController.showShopWindow).gameObject;

        GameObject settings = obj("SettingsWindow", canvas);
        SettingsWindowController settingsController = add<SettingsWindowController>(settings);
        // Option buttons get no click listener. They only carry the Off and On sprites that the
        // settings window swaps.
        settingsController.tilt = optionButton("TiltBtn", settings);
        settingsController.touch = optionButton("TouchBtn", settings);
        settingsController.kph = optionButton("KphBtn", settings);
        settingsController.mph = optionButton("MphBtn", settings);
        button("CloseSettingsBtn", settings, masterController.hideSettingsWindow);
        // The window is fully built, with its components, before it is deactivated, so it starts
        // hidden.
        settings.SetActive(false);
        masterController.settingsWindow = settings;

        GameObject shop = obj("ShopWindow", canvas);
        ShopHandler shopHandler = add<ShopHandler>(shop);
        // closeBtn and purchaseButtons are private, so they are set by reflection, like the
        // inspector does. A wrong field name makes this throw.
        serialized(shopHandler, "closeBtn", button("CloseShopBtn", shop, masterController.hideShopWindow));
        serialized(shopHandler, "purchaseButtons", new[] {
            button("Buy40kBtn", shop, masterController.buy40kBucks), button("Buy100kBtn", shop, masterController.buy100kBucks) });
        shop.SetActive(false);
        masterController.shopWindow = shop;

        GameObject levels = obj("Levels", canvas);
        add<BaseGameController>(levels);
        // The lambda delays the load until the click and always loads the race scene by name.
        button("Level1Btn", levels, () => BaseGameController.loadNextLevel(RaceLevel));
        levels.SetActive(false);
        masterController.levels = levels;
        masterController.backBtn = button("BackBtn", canvas, masterController.moveCamBackwards).gameObject;
        // The back button starts hidden, like the levels panel.
        masterController.backBtn.SetActive(false);

        masterController.overlay = obj("Overlay", canvas);
        add<Image>(masterController.overlay);
        // The overlay starts at its full fade. The underlay starts as fully transparent black.
        add<BackFadeController>(masterController.overlay).initialIsMax = true;
        GameObject underlay = obj("Underlay", canvas);
        add<Image>(underlay).color = new Color(0, 0, 0, 0);
        masterController.underlayFade = add<BackFadeController>(underlay);

        GameObject dialog = obj("Dialog", canvas);
        DialogController dialogController = add<DialogController>(dialog);
        dialogController.dialogBox = obj("DialogBox", dialog);
        dialogController.dialogText = text("DialogText", dialogController.dialogBox, "");
        // The dialog box and its text exist from the start but begin hidden.
        dialogController.dialogBox.SetActive(false);

        GameObject tutorial = obj("Tutorial", canvas);
        TutorialController tutorialController = add<TutorialController>(tutorial);
        tutorialController.tutorialCanvas = obj("TutorialCanvas", tutorial);
        tutorialController.tutorialText = text("TutorialText", tutorialController.tutorialCanvas, "");
        button("NextTipBtn", tutorialController.tutorialCanvas, tutorialController.nextBtnAction);
        tutorialController.tutorialCanvas.SetActive(false);
        // Tips follow array order. The second one shows the shop and settings buttons, and the
        // others show no objects, since tip with no objects gives an empty array.
        tutorialController.tutorialTips = new[] {
            tip("Welcome! Win races to earn coins."),
            tip("Buy and upgrade cars in the garage; the shop sells more coins.", masterController.shopBtn, masterController.settingsBtn),
            tip("Press Play, pick a car and race!"),
        };
    }

    static void loading()
    {
        GameObject screen = obj("LoadingScreen");
        LoadingScreen loadingScreen = add<LoadingScreen>(screen);
        loadingScreen.tipText = text("TipText", screen, "");
        loadingScreen.tips = new[] { "Upgrade your car to race stronger rivals.", "Drive through nitro for a burst of speed.",
            "Finish in the top three to earn stars." };
        // The loading screen gets its tip lines, a minimum load time of 3, animated "Loading" text
        // and a circle of three dots.
        loadingScreen.minimumLoadTime = 3f;
        add<LoadingDots>(text("LoadingText", screen, "Loading").gameObject);
        GameObject circle = obj("LoadingCircle", screen);
        add<LoadingCircleController>(circle).overlay = new[] { obj("Dot1", circle), obj("Dot2", circle), obj("Dot3", circle) };
        add<LoadingScript>(screen);
    }

    static void race()
    {
        GameObject rig = obj("AutoCamRig");
        add<AutoCam>(rig);
        // The race camera hangs under Pivot, at (0, 3, -6) relative to AutoCamRig.
        add<CameraShaker>(camera("MainCamera", obj("Pivot", rig, 0, 3, -6)));
        add<WeatherController>(obj("Weather"));
        add<RewardSystem>(obj("Rewards"));
        ButtonHandler buttons = add<ButtonHandler>(obj("Buttons"));

        // The tag is spelled exactly as the object's name. The four slots form a grid of two rows:
        // the front row at z 20 and the back row at z 10, each with x at -4 and 4.
        GameObject grid = obj("StartPossition");
        grid.tag = "StartPossition";
        obj("Slot1", grid, -4, 0, 20);
        obj("Slot2", grid, 4, 0, 20);
        obj("Slot3", grid, -4, 0, 10);
        obj("Slot4", grid, 4, 0, 10);
        RoadLine roadLine = add<RoadLine>(obj("RoadLine"));
        // The line runs along z from 0 through 300 to 1200, beyond the finish trigger at z 600. A
        // car at z 600 is 600 along it, and cars that go on past it keep gaining.
        roadLine.points = new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 300), new Vector3(0, 0, 1200) };
        // There are four sprites, one for each index 0 to 3 that a car's place in the race order
        // can take.
        roadLine.placeSprites = new[] { new Sprite("Place1"), new Sprite("Place2"), new Sprite("Place3"), new Sprite("Place4") };

        GameObject inputs = obj("InputMethods");
        WorldLoader loader = add<WorldLoader>(obj("WorldLoader"));
        loader.userCars = new GameObject[4];
        // Each race car is built like a garage car, with CarDataLoader and its stats, and then
        // passed to Host.Prefab. userCars[i] is Car(i + 1).
        for (int i = 0; i < 4; i++) loader.userCars[i] = Host.Prefab(car(i + 1, null));
        loader.touchControlInput = obj("TouchInput", inputs);
        add<TouchControl>(loader.touchControlInput);
        // TiltInput gets no component, while TouchInput gets TouchControl.
        loader.tiltControlInput = obj("TiltInput", inputs);

        // Every trigger sits at y 0 with no parent. AutoCamOff is 40 units before the finish at z
        // 600, and the nitro pickup sits at x 4, z 200, in a smaller box.
        GameObject finish = trigger("FinishLine", 0, 600, new Vector3(40, 10, 4));
        TimeLapSystem timeLap = add<TimeLapSystem>(finish);
        add<TurnOffCameraScript>(trigger("AutoCamOff", 0, 560, new Vector3(40, 10, 4)));
        GameObject nitro = trigger("NitroPickup", 4, 200, new Vector3(6, 4, 4));
        add<NitroSpawn>(nitro);
        GameObject nitroSprite = obj("NitroSprite", nitro, 0, 1, 0);
        add<SpriteRenderer>(nitroSprite).sprite = new Sprite("Nitro");
        add<NitroActor>(nitroSprite);
        GameObject barrel = obj("Barrel", null, 4, 0, 100);
        // The barrel's collider is not a trigger. Its splash child starts hidden.
        add<Collider>(barrel).size = new Vector3(2, 2, 2);
        BarelSplashController splash = add<BarelSplashController>(barrel);
        splash.splash = obj("Splash", barrel);
        splash.splash.SetActive(false);

        add<BaloonMover>(obj("Balloon", null, -30, 20, 300));
        add<PlatformSpinner>(obj("Spinner", null, 30, 0, 100));
        add<ScaleInOut>(obj("Beacon", null, -12, 0, 600));
        GameObject arrows = obj("SideArrows", null, 12, 0, 300);
        add<MeshFilter>(arrows).mesh = new Mesh { uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) } };
        add<SideArrowMover>(arrows);
        BezierCurve flightPath = add<BezierCurve>(obj("HelicopterPath", null, 0, 30, 0));
        // The path object is at height 30. Its points cross from x -50 to 50 while z goes from 0
        // to 600, and the helicopter faces the finish line object.
        flightPath.points = new[] { new Vector3(-50, 0, 0), new Vector3(-20, 10, 200), new Vector3(20, 10, 400), new Vector3(50, 0, 600) };
        CurveMover helicopter = add<CurveMover>(obj("Helicopter"));
        helicopter.path = flightPath;
        helicopter.lookAtObj = finish.transform;

        GameObject canvas = obj("Canvas");
        WorldUIController ui = add<WorldUIController>(canvas);
        ui.countDownText = text("CountDownText", canvas, "");
        // The chained assignment gives WorldUIController and TimeLapSystem the same TimeText.
        ui.timeField = timeLap.timeField = text("TimeText", canvas, "");
        ui.positionField = text("PositionText", canvas, "");
        ui.speedTextField = text("SpeedText", canvas, "");
        ui.pauseBtn = button("PauseBtn", canvas, buttons.Pause);
        // The listener does nothing. Any camera switching comes from the CameraSwitcherController
        // added to the same object.
        ui.cameraBtn = button("CameraBtn", canvas, () => { });
        add<CameraSwitcherController>(ui.cameraBtn.gameObject);
        GameObject nitroIcon = obj("NitroIcon", canvas);
        nitroIcon.tag = "NitroIcon";

        ui.pauseScreen = obj("PauseScreen", canvas);
        // There are four reward texts, Reward1 to Reward4, one for each car.
        add<PauseScreenController>(ui.pauseScreen).ranks = new[] {
            text("Reward1", ui.pauseScreen, ""), text("Reward2", ui.pauseScreen, ""), text("Reward3", ui.pauseScreen, ""), text("Reward4", ui.pauseScreen, "") };
        button("ResumeBtn", ui.pauseScreen, buttons.Resume);
        button("PauseMenuBtn", ui.pauseScreen, buttons.GoToRoadSelection);

        ui.finishScreen = obj("FinishScreen", canvas);
        FinishScreenController finishScreen = add<FinishScreenController>(ui.finishScreen);
        finishScreen.rewardText = text("RewardText", ui.finishScreen, "");
        finishScreen.positions = new[] {
            text("Place1", ui.finishScreen, ""), text("Place2", ui.finishScreen, ""), text("Place3", ui.finishScreen, ""), text("Place4", ui.finishScreen, "") };
        // These three are the race HUD texts made above: time, position and speed.
        finishScreen.topUIs = new[] { ui.timeField.gameObject, ui.positionField.gameObject, ui.speedTextField.gameObject };
        GameObject placeImages = obj("PlaceImages", ui.finishScreen);
        // The children helper makes PlaceImage1 to PlaceImage4 under PlaceImages. Highlights and
        // stars follow the same pattern, with four and three children.
        add<PlaceImageController>(placeImages).positions = children(placeImages, "PlaceImage", 4);
        GameObject highlights = obj("Highlights", ui.finishScreen);
        add<HighLightController>(highlights).highLights = children(highlights, "Highlight", 4);
        GameObject stars = obj("Stars", ui.finishScreen);
        add<StarsController>(stars).stars = children(stars, "Star", 3);
        add<PositionController>(obj("Positions", ui.finishScreen));
        // restartLevel is a static method, so it is passed directly as the listener.
        button("RestartBtn", ui.finishScreen, BaseGameController.restartLevel);
        button("FinishMenuBtn", ui.finishScreen, buttons.GoToRoadSelection);

        CountDownSystem countDown = add<CountDownSystem>(obj("CountDown"));
        countDown.countDownText = ui.countDownText;
        countDown.inputMethodParent = inputs;
        // The countdown sprites are ordered 3, 2, 1, Go.
        countDown.nums = new[] { new Sprite("3"), new Sprite("2"), new Sprite("1"), new Sprite("Go") };
        countDown.countDownImage = add<Image>(obj("CountDownImage", canvas));
    }

    static GameObject[] children(GameObject parent, string name, int count)
    {
        GameObject[] made = new GameObject[count];
        // Suffixes count from 1, so ("Star", 3) gives Star1, Star2 and Star3.
        for (int i = 0; i < count; i++) made[i] = obj(name + (i + 1), parent);
        return made;
    }

    static void chooseControl()
    {
        GameObject screen = obj("ChooseControl");
        ChooseControlScript choose = add<ChooseControlScript>(screen);
        // These names repeat the settings window's option buttons, but they belong to a separate
        // scene with its own script.
        button("TiltBtn", screen, choose.onTilt);
        button("TouchBtn", screen, choose.onTouch);
        button("KphBtn", screen, choose.onKPH);
        button("MphBtn", screen, choose.onMPH);
        button("MenuBtn", screen, choose.goToMainMenu);
    }

    static void levelSelection()
    {
        GameObject screen = obj("LevelSelection");
        LevelSelectionButtonHandler handler = add<LevelSelectionButtonHandler>(screen);
        add<SwipeMenuLevelScript>(screen);
        // This is the same race-loading lambda as the garage's Level1Btn.
        button("Level1Btn", screen, () => BaseGameController.loadNextLevel(RaceLevel));
        button("BackBtn", screen, handler.GoToMainMenu);
    }

    /// <summary>
    /// One car, as the garage shows it and the race spawns it.
    /// </summary>
    static GameObject car(int number, GameObject parent)
    {
        // number must be 1 to 4, since it indexes carStats rows number - 1. A 5 throws
        // IndexOutOfRangeException. The name and tag are both "CarN".
        string tag = "Car" + number;
        GameObject car = obj(tag, parent, (number - 1) * 6, 0, 0);
        car.tag = tag;
        add<Rigidbody>(car);
        add<CarController>(car);
        CarDataLoader data = add<CarDataLoader>(car);
        data.acceleration = carStats[number - 1, 0];
        data.topSpeed = carStats[number - 1, 1];
        data.control = carStats[number - 1, 2];
        data.price = carStats[number - 1, 3];
        data.priceForUpgrade = carStats[number - 1, 4];
        // Only Car1 starts unlocked. CarDataLoader stores these defaults only when the tag has no
        // stored acceleration yet.
        data.isLocked = number != 1;
        add<CarHandler>(car);
        add<NitroController>(car).nitroFlames = new[] { obj("NitroFlame", car, 0, 0, -2) };
        // Both cameras are tagged "MainCamera" by the helper and start inactive. The
        // CameraController gets them hood first, then rear.
        GameObject hoodCamera = camera("HoodCamera", car), rearCamera = camera("RearCamera", car);
        hoodCamera.SetActive(false);
        rearCamera.SetActive(false);
        add<CameraController>(car).attachedCameras = new[] { hoodCamera, rearCamera };
        // The bottom collider is two levels down, under an intermediate Colliders object.
        add<Collider>(obj("ColliderBottom", obj("Colliders", car))).size = new Vector3(2, 1, 4);
        GameObject label = obj("PositionLabel", car, 0, 2, 0);
        add<SpriteRenderer>(label);
        add<PositionLabelController>(label);
        return car;
    }

    static GameObject obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(name);
        // The parent is set before localPosition, so the coordinates are relative to the parent.
        // With no parent, they are the world position.
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static T add<T>(GameObject go) where T : Component, new()
    {
        // The new() constraint limits add to component types with a public parameterless
        // constructor.
        return go.AddComponent<T>();
    }

    static GameObject camera(string name, GameObject parent)
    {
        GameObject go = obj(name, parent);
        // Every camera made here gets this tag, including each car's hood and rear cameras.
        go.tag = "MainCamera";
        add<Camera>(go);
        return go;
    }

    static GameObject trigger(string name, float x, float z, Vector3 size)
    {
        GameObject go = obj(name, null, x, 0, z);
        // The collider is made a trigger with the given box size. Plain solid colliders, like the
        // barrel's, are added directly.
        Collider collider = add<Collider>(go);
        collider.isTrigger = true;
        collider.size = size;
        return go;
    }

    static Text text(string name, GameObject parent, string content)
    {
        Text text = add<Text>(obj(name, parent));
        text.text = content;
        return text;
    }

    static Button button(string name, GameObject parent, UnityAction onClick)
    {
        GameObject go = obj(name, parent);
        // The Image is added before the Button, and its sprite takes the button's name.
        add<Image>(go).sprite = new Sprite(name);
        Button button = add<Button>(go);
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// A settings option: its disabled-state sprite is the "selected" look that the window swaps in.
    /// </summary>
    static Button optionButton(string name, GameObject parent)
    {
        // Here the Button is added before the Image. The normal sprite is "NameOff", and the
        // disabled state shows "NameOn".
        Button button = add<Button>(obj(name, parent));
        add<Image>(button.gameObject).sprite = new Sprite(name + "Off");
        button.spriteState = new SpriteState { disabledSprite = new Sprite(name + "On") };
        return button;
    }

    static TutorialController.TutorItem tip(string text, params GameObject[] show)
    {
        // With no objects passed, params gives an empty array, so objectsToShow is never null.
        return new TutorialController.TutorItem { tutorialText = text, objectsToShow = show };
    }

    /// <summary>
    /// Sets a private [SerializeField] field, as the inspector does.
    /// </summary>
    static void serialized(object component, string field, object value)
    {
        // GetField with these flags finds instance fields that are not public on the component's
        // runtime type. If the name is not found, it returns null and the SetValue call throws. A
        // value of the wrong type makes SetValue throw ArgumentException.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }
}
