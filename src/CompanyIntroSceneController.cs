using UnityEngine;
using System.Collections;
using Velnotia;

/// <summary>
/// The game's start. On the first run it stores the starting coins, the upgrade rules, the first car and the
/// settings the race uses when none is stored (touch, miles per hour); then it starts the ads and, after introTime
/// seconds, loads the menu.
/// </summary>
public class CompanyIntroSceneController : MonoBehaviour
{
	public int startCoins = 25000;
	public int accelerationStep = 20;
	public int topSpeedStep = 10;
	public int controlStep = 5;
	/// <summary>
	/// Must be the tag of one of the garage's cars.
	/// </summary>
	public string firstCarTag = "Car1";
	public float introTime = 2f;

	void Start ()
	{
		PlayerPrefs.SetString (CoreConfig.LastSceneKey, CoreConfig.IntroSceneName);

		if (PlayerPrefWrapper.getIsFirstTime ()) {
			PlayerPrefWrapper.setCoins (startCoins);
			PlayerPrefWrapper.setMaxCountLevelUpgrate (GarageUiController.maxLevels);
			PlayerPrefWrapper.setAccelerationStepUpdate (accelerationStep);
			PlayerPrefWrapper.setTopSpeedStepUpdate (topSpeedStep);
			PlayerPrefWrapper.setControlStepUpdate (controlStep);
			PlayerPrefWrapper.setChoosenCar (firstCarTag);
			PlayerPrefWrapper.setControlTouch ();
			PlayerPrefWrapper.setSpeedTypeMPH ();
			PlayerPrefWrapper.setIsFirstTimeNot ();
		}

		AdsManager.Init ();
		StartCoroutine (loadMenu ());
	}

	IEnumerator loadMenu ()
	{
		yield return new WaitForSeconds (introTime);
		MadLevelManager.MadLevel.LoadLevelByName (CoreConfig.FirstSceneName);
	}
}
