/*
 * Switches scenes through a loading scene: loadNextLevel saves the target name in player
 * preferences and then loads the loading scene. getNextLevelName reads that name back. The restart
 * and first-scene helpers route through the same path.
 */
using UnityEngine;



namespace Velnotia.Core {
	public class BaseGameController : MonoBehaviour {
	  private const string nextLevelKey = "velnotia_nextLevelToLoad";
	   
	   private static DataIoInterface dataIo = new PlayerPrefsDataProvider();

	   private static bool isRunning = true;
	   
	   	      public static void loadNextLevel(string name){
			   		 Debug.Log("Load next level: " + name);
						 dataIo.SetString( nextLevelKey, name );
	   					Application.LoadLevel(CoreConfig.LoadingSceneName);
			   }
    
	  public static string getNextLevelName(){
	  	return dataIo.GetString(nextLevelKey);
	  }
	  
	  public static void restartLevel(){
	  		loadNextLevel(MadLevelManager.MadLevel.currentLevelName);
	  }

	  public static void loadFirstScene(){
	  	     loadNextLevel(CoreConfig.FirstSceneName);
	  }
	}
}
