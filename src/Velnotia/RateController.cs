/*
 * Counts played games in PlayerPrefs and opens a native rate-us popup every fifth game until the
 * player chooses to rate. The static constructor builds the popup and seeds the counter on first
 * launch; registerGamePlayed decrements the counter and resets it after each prompt.
 */
using UnityEngine;

namespace Velnotia
{
	class RateController
	{ 
		private const string AppleId = "YOUR_APPLE_APP_ID";
		private const string AndroidAppUrl = "market://details?id=YOUR_ANDROID_PACKAGE_ID";

		private const string DialogHeadline = "Like this game?";
		private const string DialogMessage = "Please rate so we can make your experience better!";

		private const string GamesLeftKey = "games_played_key_rate";
		private const string GameHasBeenRatedKey = "game_has_been_rated_key";
		private const string FirstTimeLoadKey = "velnotia_rate_controller_first_time";

		private const int showAfterGamesCount = 5;

		private static MobileNativeRateUs ratePopUp;
		
		static RateController ()
		{
			ratePopUp = new MobileNativeRateUs (DialogHeadline, DialogMessage);
			ratePopUp.SetAppleId (AppleId);
			ratePopUp.SetAndroidAppUrl (AndroidAppUrl);
			ratePopUp.OnComplete += OnRatePopUpClose;
		
			// An unset key reads as 0, so this runs once per install and starts the countdown at
			// showAfterGamesCount.
			if (PlayerPrefs.GetInt (FirstTimeLoadKey) == 0) {
				PlayerPrefs.SetInt (FirstTimeLoadKey, 1);
				PlayerPrefs.SetInt (GamesLeftKey, showAfterGamesCount);
			}

			Debug.LogError ("Change package and ios id in RateController");

		}

		private static bool gameHasBeenRated ()
		{
			return PlayerPrefs.GetInt (GameHasBeenRatedKey) == 1;
		}

		private static void setGameRated ()
		{
			PlayerPrefs.SetInt (GameHasBeenRatedKey, 1);
		}
		
		private static void showRateDialog ()
		{
			ratePopUp.Start ();
		}

		private static void OnRatePopUpClose (MNDialogResult result)
		{
			switch (result) {
			// Only rating stops the prompts for good; remind and decline leave the counter reset,
			// so the popup returns after another five games.
			case MNDialogResult.RATED:
				UnityEngine.Debug.Log ("Rate Option pickied");
				setGameRated ();
				break;
			case MNDialogResult.REMIND:
				UnityEngine.Debug.Log ("Remind Option pickied");
				break;
			case MNDialogResult.DECLINED:
				UnityEngine.Debug.Log ("Declined Option pickied");
				break;
			}
			
		}
		
		public static bool registerGamePlayed ()
		{
			if (gameHasBeenRated ()) {
				return false;
			}

			bool wasDialogShown = false;
			int gamesLeft = PlayerPrefs.GetInt (GamesLeftKey);
			gamesLeft--;

			// From a seeded 5 the calls leave 4, 3, 2, 1 and then 0, so the fifth call shows the
			// popup and stores 5 again.
			if (gamesLeft <= 0) {
				showRateDialog ();
				gamesLeft = showAfterGamesCount;
				wasDialogShown = true;
			}

			PlayerPrefs.SetInt (GamesLeftKey, gamesLeft);

			return wasDialogShown;
		}

		public static void setGamesLeft (int left)
		{
			PlayerPrefs.SetInt (GamesLeftKey, left);
		}
	}
}
