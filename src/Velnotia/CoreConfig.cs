/*
 * Holds shared compile-time constants: the names of the loading, first and intro scenes, a
 * preferences key, social link targets and an ad test-screen flag.
 */
using UnityEngine;
using MadLevelManager;



namespace Velnotia {
	class CoreConfig {
		public 	const string LoadingSceneName ="LoadingScene";
		
		public 	const string FirstSceneName = "FirstScene";
		
		public 	const string IntroSceneName = "CompanyIntroScene";
		
		public  const string LastSceneKey = "last_scene_velnotia";
		
		public 	const string	VkLink = "http://vk.com/velnotia";
		public  const string  FbLink = "VelnotiaOfficial";
		public  const string  TwLink = "example_studio";
		


		public  const bool showHeyzapTestScreen = false;
			
	}
}
