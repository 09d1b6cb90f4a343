/*
 * Refreshes the garage screen for one car. It pushes the car's stats, upgrade level and the coin
 * total to GarageUiController, sets the price label, and chooses which of the buy, upgrade and
 * go-to-levels buttons show. The constructor finds these objects once, by type and tag, so they
 * must be active when it runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UIController;
using Velnotia;
using System;

public class TextMainMenuUpdater
{
    private UnityEngine.UI.Text priceText;
    private UnityEngine.UI.Text lockedText;
    private UnityEngine.UI.Text levelUpgradeText;
    private UnityEngine.UI.Button buyBtn;
    private UnityEngine.UI.Button apgradeBtn;
    private UnityEngine.UI.Button goToNextScene;

    private GarageUiController garageUI;

    public TextMainMenuUpdater()
    {
        garageUI = UnityEngine.Object.FindObjectOfType<GarageUiController>();
        priceText = GameObject.FindWithTag("Price").GetComponent<Text>();
        buyBtn = GameObject.FindGameObjectWithTag("Buy").GetComponent<Button>();
        apgradeBtn = GameObject.FindGameObjectWithTag("Upgrade").GetComponent<Button>();
        goToNextScene = GameObject.FindGameObjectWithTag("GoToLevelsBtn").GetComponent<Button>();
    }

    /// <summary>
    /// MainMenuButtonHandler calls this in Awake and after each car switch, purchase and upgrade.
    /// </summary>
    public void UpdateMainMenuScreen(GameObject car)
    {
        updateText(car);
        updateButtons(car);
    }

    private void updateText(GameObject car)
    {
        CarData currentCar = CarDataMapper.getData(car.tag);
        garageUI.setAcceleration(currentCar.acceleration);
        garageUI.setControl(currentCar.control);
        garageUI.setTopSpeed(currentCar.topSpeed);
        garageUI.setUpgradeLevel(currentCar.levelUpgrade);

        // The coin total comes from storage, not from the handler's animated count.
        garageUI.setMoney(PlayerPrefWrapper.getCoins());

        // The price hides at GarageUiController.maxLevels; the buttons use the stored cap instead,
        // so the two disagree unless the stored cap is maxLevels.
        if (currentCar.levelUpgrade == GarageUiController.maxLevels)
        {
            priceText.transform.parent.gameObject.SetActive(false);
        }
        else {
            priceText.transform.parent.gameObject.SetActive(true);
            // A locked car shows its purchase price; an unlocked one shows the price of its next
            // upgrade.
            if (currentCar.isLocked)
            {
                priceText.text = currentCar.price + "";
            }
            else
            {
                priceText.text = PlayerPrefWrapper.getPriceForUpgrade(car.tag) + "";
            }
        }
    }

    private void updateButtons(GameObject car)
    {
        CarData currentCar = CarDataMapper.getData(car.tag);
        // Locked cars show only the buy button. Unlocked cars show upgrade and go-to-levels, with
        // upgrade hidden once the level equals the stored cap.
        if (currentCar.isLocked)
        {
            buyBtn.gameObject.SetActive(true);
            apgradeBtn.gameObject.SetActive(false);
            goToNextScene.gameObject.SetActive(false);
        }
        else
        {
            buyBtn.gameObject.SetActive(false);
            apgradeBtn.gameObject.SetActive(true);
            goToNextScene.gameObject.SetActive(true);
            int maxLevel = PlayerPrefWrapper.getMaxCountLevelUpgrate();
            if (currentCar.levelUpgrade == maxLevel)
            {
                apgradeBtn.gameObject.SetActive(false);
            }
        }



    }

}
