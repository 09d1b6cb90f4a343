/*
 * Wraps the ad SDK in static calls: Init starts it, installs one display listener for rewarded ads
 * and fetches the first rewarded ad. The show methods display an ad only when one is available and
 * otherwise report it. The listener refetches after failures and finished views. On a completed
 * view it runs rewardedVideoAction, which callers set beforehand to grant the reward.
 */
using UnityEngine;

namespace Velnotia {
	class AdsManager {
	

		/// <summary>
		/// This is shared by all callers, so a completed view runs whichever action was assigned
		/// last.
		/// </summary>
		public static System.Action rewardedVideoAction;


		
		private static  HZIncentivizedAd.AdDisplayListener ct;
		
		public static void Init() {
			HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID",HeyzapAds.FLAG_NO_OPTIONS);
			
			
			addListeners();
			fetchData();
			
	
			
			
		}
	
		
		public static void fetchData() {
		    HZIncentivizedAd.fetch("default");
		
		}
		
		public static void showRewardedVideo() {
			
			if(HZIncentivizedAd.isAvailable ("default")){
				HZIncentivizedAd.show("default");
			
	
			} else {
				// A dialog tells the player no video is available, instead of showing nothing.
				DialogController.showGlobalDialog(Dialogs.REWARDED_VIDEO_NOT_AVAILABLE, 2);
					Debug.LogError("Rewarded video not available at the moment");
			}
		}
		
		public static void showInterstialAd(){
			if(HZInterstitialAd.isAvailable("default"))
			    HZInterstitialAd.show("default");
			else{
				Debug.LogError("Interestial video not available");
			}
		}
		
		
		private static void addListeners(){
			
		
			// Ad states arrive as plain strings and are compared one by one; several of them have
			// no action.
			HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {

				
				
				if (adState.Equals("show")) {
				}
				if (adState.Equals("hide")) {
				}
				if (adState.Equals("click")) {
				}
				if (adState.Equals("failed")) {
					DialogController.showGlobalDialog("Rewarded video failed to show:", 2);
					fetchData();
				}
				if (adState.Equals("available")) {}
				if (adState.Equals("fetched_failed")) {   	
			  	 Debug.LogError("Ad didn't fetch");   
				}
				// The action runs only on a completed view. The next rewarded ad is fetched after
				// any view or failed show, so another can be shown.
				if (adState.Equals("incentivized_result_complete")) {   
			  	
					if(rewardedVideoAction != null){
						 rewardedVideoAction();
					} else {
					   Debug.LogError("AdsManager:  no callback set for adding cois");
					}
			   
					fetchData();
				}
				if (adState.Equals("incentivized_result_incomplete")) {
					fetchData();
				}
			};
		
		
			HZIncentivizedAd.setDisplayListener(listener);
		
		}
		
	}	

}
