/*
 * Opens the game's social pages in the browser; the Facebook and Twitter links also record an
 * analytics event first, while the VK link does not.
 */
namespace Velnotia.Social
{
	internal class SocialManager
	{
		public static void openVk ()
		{				
			UnityEngine.Application.OpenURL (CoreConfig.VkLink);
	
		}
		
		public static void openFb ()
		{
			AnalyticsController.registerFacebookLink ();
			UnityEngine.Application.OpenURL ("http://www.facebook.com/VelnotiaOfficial");
		}
		
		public static void openTw ()
		{
			AnalyticsController.registerTwitterLink ();
			UnityEngine.Application.OpenURL ("http://twitter.com/area_730");
		}
	}
}
