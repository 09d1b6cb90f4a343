/*
 * Static helpers that send fixed-name design events to the analytics SDK. registerLevel also
 * attaches the level number as the event's value.
 */
using UnityEngine;
using GameAnalyticsSDK;

namespace Velnotia
{
	class AnalyticsController {
	
		
		public static void registerLevel(int level){
		  GameAnalytics.NewDesignEvent("LevelDone", level);
		}

		public static void registerPlayRewardedVideo(){
			GameAnalytics.NewDesignEvent("WatchInterestial");
		}

		public static void registerTwitterLink(){
			GameAnalytics.NewDesignEvent("GotoTwitter");
		}

			public static void registerFacebookLink(){
			GameAnalytics.NewDesignEvent("GotoFacebook");
		}


	}
}
