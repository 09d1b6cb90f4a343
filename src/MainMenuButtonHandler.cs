/*
 * Drives the garage screen. Awake shows only the car whose tag matches the saved choice and sets
 * the arrows; the arrow handlers step through Cars; the buy and upgrade handlers spend stored
 * coins. Every change refreshes the labels through a TextMainMenuUpdater. coins and newCoinAmount
 * are the shown and target amounts, passed by reference to Utils.updateCoinAmount every frame, and
 * the handlers set only the target.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Velnotia;
using UIController;

public class MainMenuButtonHandler : MonoBehaviour
{

    public GameObject[] Cars;
    public GameObject rightArrow;
    public GameObject leftArrow;

    public Text moneyLabel;


    /// <summary>
    /// Index into Cars of the car on show; the arrow handlers keep it between 0 and Cars.Length -
    /// 1.
    /// </summary>
    int ActiveCarIndex = 0;

    private TextMainMenuUpdater textUpdater;

    private GarageUiController garageUI;

    float coins;
    float newCoinAmount;
    float coinsPerSec = 30000; 

    void Awake()
    {
        // Its constructor finds the price text and buttons by tag, which skips inactive objects,
        // so it must run before any refresh hides a button.
        textUpdater = new TextMainMenuUpdater();

        disableAll();
        // The count stops at the first car whose tag matches the saved choice, so the saved tag
        // must belong to one of Cars.
        string currCarTag = PlayerPrefWrapper.getChoosenCar();
        foreach (GameObject car in Cars)
        {
            if (car.tag == currCarTag)
            {
                break;
            }
            ActiveCarIndex++;
        }

        // Each arrow is hidden at its own end of the list; with a single car, both are hidden.
        if (ActiveCarIndex == 0)
        {
            leftArrow.SetActive(false);
        }
        if (ActiveCarIndex == Cars.Length - 1)
        {
            rightArrow.SetActive(false);
        }
        activateCurrentCar();

        textUpdater.UpdateMainMenuScreen(Cars[ActiveCarIndex]);

        coins = PlayerPrefWrapper.getCoins();
        newCoinAmount = coins;
    }

    void Start() {
        // Assignment replaces any earlier handler; the lambda calls rewardedVideoCallback, which
        // adds 999 coins.
        Velnotia.AdsManager.rewardedVideoAction = () => rewardedVideoCallback();
    }

    void Update() {
        Utils.updateCoinAmount(moneyLabel, ref coins, ref newCoinAmount, coinsPerSec);
    }

    void rewardedVideoCallback() {
        addCoins(999);
    }

    public void addCoins(int amount) {
        // Reads the stored amount back after writing, so the target matches what was saved.
        PlayerPrefWrapper.setCoins(PlayerPrefWrapper.getCoins() + amount);
        newCoinAmount = PlayerPrefWrapper.getCoins();
    }

    private void activateCurrentCar()
    {
        Cars[ActiveCarIndex].SetActive(true);
        PositionLabelController positionLabelController = Cars[ActiveCarIndex].GetComponentInChildren<PositionLabelController>();
        if (positionLabelController != null)
        {
            positionLabelController.gameObject.SetActive(false);
        }
    }

    public void SetNextCar()
    {
        if (ActiveCarIndex < Cars.Length - 1)
        {
            // Moving right means a car now exists on the left, so that arrow is shown again.
            leftArrow.SetActive(true);
            DialogController.hideGlobalDialog();
            Cars[ActiveCarIndex].SetActive(false);
            ActiveCarIndex++;
            activateCurrentCar();
            textUpdater.UpdateMainMenuScreen(Cars[ActiveCarIndex]);
            if (ActiveCarIndex == Cars.Length - 1)
            {
                rightArrow.SetActive(false);
            }
        }
        else
        {
        }
        AudioController.playBtnClick();
    }

    public void SetPrevCar()
    {
        if (ActiveCarIndex > 0)
        {
            rightArrow.SetActive(true);
            DialogController.hideGlobalDialog();
            Cars[ActiveCarIndex].SetActive(false);
            ActiveCarIndex--;
            activateCurrentCar();
            textUpdater.UpdateMainMenuScreen(Cars[ActiveCarIndex]);
            if (ActiveCarIndex == 0)
            {
                leftArrow.SetActive(false);
            }
        }
        else
        {
        }
        AudioController.playBtnClick();
    }

    public void buyThisCar()
    {
        int currentCash = PlayerPrefWrapper.getCoins();
        int price = PlayerPrefWrapper.getPrice(Cars[ActiveCarIndex].tag);
        // Buying needs at least the price in cash. With 5000 coins and a price of 3000, the car
        // unlocks and 2000 are saved, and the refresh swaps the buy button for upgrade and
        // go-to-levels.
        if ((currentCash - price) >= 0)
        {
            int newCash = currentCash - price;
            newCoinAmount = newCash;
            PlayerPrefWrapper.setCoins(newCash);
            PlayerPrefWrapper.setLocked(Cars[ActiveCarIndex].tag, false);
            textUpdater.UpdateMainMenuScreen(Cars[ActiveCarIndex]);
            AudioController.playBuySound();
        }
        else
        {
            AudioController.playBtnClick();
            DialogController.showGlobalDialog(Dialogs.NOT_ENOUGH_MONEY, 2.4f);
        }
    }


    public void upgradeThisCar()
    {
        int currentCash = PlayerPrefWrapper.getCoins();
        int price = PlayerPrefWrapper.getPrice(Cars[ActiveCarIndex].tag);
        int priceUpgrade = PlayerPrefWrapper.getPriceForUpgrade(Cars[ActiveCarIndex].tag);
        int levelUpgradeOfCar = PlayerPrefWrapper.getLevelUpgrate(Cars[ActiveCarIndex].tag);
        int maxLevels = PlayerPrefWrapper.getMaxCountLevelUpgrate();
        // At the stored cap the method does nothing, not even a click. Example: level 2 of 5,
        // 10000 coins and an upgrade price of 4000 leave 6000 coins and level 3.
        if (levelUpgradeOfCar < maxLevels)
        {
            if ((currentCash) >= priceUpgrade)
            {
                int accStep = PlayerPrefWrapper.getAccelerationStepUpdate();
                int topSpeedStep = PlayerPrefWrapper.getTopSpeedStepUpdate();
                int controlStep = PlayerPrefWrapper.getControlStepUpdate();
                currentCash = currentCash - priceUpgrade;
                levelUpgradeOfCar = levelUpgradeOfCar + 1;
                newCoinAmount = currentCash;

                //update attrs
                CarData currentData = CarDataMapper.getData(Cars[ActiveCarIndex].tag);
                currentData.acceleration = currentData.acceleration + accStep;
                currentData.topSpeed = currentData.topSpeed + topSpeedStep;
                currentData.control = currentData.control + controlStep;
                CarDataMapper.setData(Cars[ActiveCarIndex].tag, currentData);

                PlayerPrefWrapper.setCoins(currentCash);
                PlayerPrefWrapper.setLevelUpgrate(Cars[ActiveCarIndex].tag, levelUpgradeOfCar);
                textUpdater.UpdateMainMenuScreen(Cars[ActiveCarIndex]);
                AudioController.playBuySound();

            }
            else {
                AudioController.playBtnClick();
                DialogController.showGlobalDialog(Dialogs.NOT_ENOUGH_MONEY, 2.4f);
            }
        }
    }

    /// <summary>
    /// Hides every car so Awake can then show only the chosen one.
    /// </summary>
    void disableAll()
    {
        for (int i = 0; i < Cars.Length; i++)
        {
            Cars[i].SetActive(false);
        }
    }

    public void rememberThisCarAsChoosen()
    {
        // Other scripts compare collider tags against this saved tag to recognise the player's
        // car.
        PlayerPrefWrapper.setChoosenCar(Cars[ActiveCarIndex].tag);
    }
}
