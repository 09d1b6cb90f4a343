/*
 * Runs the main menu: it switches between the intro and garage layouts, opens and closes the shop
 * and settings windows, and moves the garage camera to and from the level selection. Start links
 * the camera mover's callbacks to this class, so the levels appear only once the camera arrives
 * and the garage UI returns only once it is back. currentScene records which layout is showing so
 * the windows can hide and restore the right one. Start also schedules an interstitial ad and the
 * menu music four seconds after launch.
 */
using UnityEngine;
using System.Collections;
using System;
using Velnotia;

public class MasterController : MonoBehaviour
{
	public enum SceneType
    {
        FIRST_SCENE,
        SECOND_SCENE,
        THIRD_SCENE
    }

	public GameObject settingsBtn;
	public GameObject shopBtn;
	public GameObject shopWindow;
	public GameObject FirstSceneUI;
	public GameObject SecondSceneUI;
	public GameObject levels;
	public GameObject backBtn;	
	public GameObject settingsWindow;
	public GameObject overlay;
	public BackFadeController underlayFade;

	private GarageCameraMover camMover;
	private BackFadeController fadeController;
	/// <summary>
	/// Read by enableCurrentSceneLayout and set whenever the intro or garage layout is shown.
	/// </summary>
	private MasterController.SceneType currentScene = SceneType.FIRST_SCENE;

	void Start ()
	{				
		SoundUtility.onSound ();
		camMover = UnityEngine.Object.FindObjectOfType<GarageCameraMover> ();

		if (camMover == null) {
			Debug.LogError ("Garage cam mover not found");	
		}
			
		camMover.onMoveTowardsDone = showLevels;
		camMover.onMoveBackwardsDone = restoreSecondSceneUI;
		fadeController = overlay.GetComponent<BackFadeController> ();	
		if (fadeController == null) {
			Debug.LogError ("BackFadeController not found");	
		}
				
				
		SecondSceneUI.SetActive (false);

		AudioController.playStartEngine ();				
		StartCoroutine (showStartAds ());
		StartCoroutine (startMenuMusic (4));
		AdsManager.fetchData ();

		// Coming back from any scene other than the intro skips straight to the garage layout.
		if (PlayerPrefs.GetString (CoreConfig.LastSceneKey) != CoreConfig.IntroSceneName) {
			FirstSceneUI.SetActive (false);
			SecondSceneUI.SetActive (true);
			currentScene = SceneType.SECOND_SCENE;
		}
	}

	void OnDestroy ()
	{
		AudioController.stopMenuSound ();
	}

	private IEnumerator startMenuMusic (float delay)
	{
		yield return new WaitForSeconds (delay);
		AudioController.playMenuSound ();
	}
	
	private IEnumerator showStartAds ()
	{
		yield return new WaitForSeconds (4.0f);
		AdsManager.showInterstialAd ();

	}

	public void showRewardedVideo ()
	{
		AnalyticsController.registerPlayRewardedVideo ();
		AdsManager.showRewardedVideo ();		
	}


	public void buy40kBucks ()
	{
		ShopController.buy40K ();
	}
	
	public void buy100kBucks ()
	{
		ShopController.buy100K ();	
	}

	private void restoreSecondSceneUI ()
	{			
		SecondSceneUI.SetActive (true);	
		settingsBtn.SetActive (true);
		shopBtn.SetActive (true);
	}

	private void showLevels ()
	{
		levels.SetActive (true);
		backBtn.SetActive (true);
		overlay.SetActive (false);
	}

	private void hideLevels ()
	{
		levels.SetActive (false);	
		backBtn.SetActive (false);
		overlay.SetActive (true);
	}

	public void moveCamTowards ()
	{			
		DialogController.hideGlobalDialog ();
		AudioController.playBtnClick ();
		// The garage UI and top buttons are hidden before the move, and showLevels brings up the
		// level list when the mover reports arrival.
		SecondSceneUI.SetActive (false);	
		settingsBtn.SetActive (false);
		shopBtn.SetActive (false);
		camMover.StartMovingTowards ();
		// The overlay fades out while the underlay fades in; moveCamBackwards runs the opposite
		// pair.
		fadeController.StartFadeOut ();
		underlayFade.StartFadeIn ();	
	}

	public void showShopWindow ()
	{				
		hideAllForWindow ();
		shopWindow.SetActive (true);
	}

	public void hideShopWindow ()
	{				
		ShowAllAfterWindow ();
		shopWindow.SetActive (false);
	}		

	public void showSettingsWindow ()
	{						
		hideAllForWindow ();
		settingsWindow.SetActive (true);
	}

	public void hideSettingsWindow ()
	{				
		ShowAllAfterWindow ();
		settingsWindow.SetActive (false);
	}

	public void moveCamBackwards ()
	{
		AudioController.playBtnClick ();
		// The levels are hidden at once, while the garage UI waits for restoreSecondSceneUI at the
		// end of the return trip.
		hideLevels ();
		camMover.StartMovingBackwards ();
		fadeController.StartFadeIn ();
		underlayFade.StartFadeOut ();		
	}

	public void gotoGarageBtn ()
	{
		AudioController.playBtnClick ();
		FirstSceneUI.SetActive (false);
		SecondSceneUI.SetActive (true);
		currentScene = SceneType.SECOND_SCENE;
	}

	public void gotoIntro ()
	{
		AudioController.playBtnClick ();				
		DialogController.hideGlobalDialog ();
		currentScene = SceneType.FIRST_SCENE;
		FirstSceneUI.SetActive (true);
		SecondSceneUI.SetActive (false);
	}

	private void enableCurrentSceneLayout (bool state)
	{
		if (currentScene == SceneType.FIRST_SCENE) {
			FirstSceneUI.SetActive (state);
		} else {
			SecondSceneUI.SetActive (state);
		}
	}

	/// <summary>
	/// Paired with ShowAllAfterWindow: the two toggle the same buttons and the current layout in
	/// opposite directions.
	/// </summary>
	private void hideAllForWindow ()
	{
		AudioController.playBtnClick ();
		DialogController.hideGlobalDialog ();
		settingsBtn.SetActive (false);	
		shopBtn.SetActive (false);
		enableCurrentSceneLayout (false);
	}


	private void ShowAllAfterWindow ()
	{
		AudioController.playBtnClick ();
		settingsBtn.SetActive (true);
		shopBtn.SetActive (true);
		enableCurrentSceneLayout (true);
	}
}
