/*
 * Holds string constants used as names for world UI elements.
 */
namespace  UIConstants
{

  public class WorldUIConstants
  {
	 
	 	public	const string 		FinishScreen = "PauseScreen";


		public const string 	SpeedTextField = "SpeedTextField";
		
  }
 }
