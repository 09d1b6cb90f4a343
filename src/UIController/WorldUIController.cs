/*
 * Drives the in-race HUD. On start it hides the pause and finish screens and finds the player's
 * car by the tag stored as the chosen car; each frame it rewrites the speed label. Other race code
 * pushes position, time and countdown values through its setters and toggles the screens and race
 * buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Velnotia;


namespace UIController {
	public class WorldUIController : MonoBehaviour{

		public GameObject			pauseScreen;
		public GameObject			finishScreen;

		public 	Text				countDownText;
		public  Text 				timeField;
		public  Text 				positionField;
		  
		public	Text 				speedTextField;

    	public 	Button				pauseBtn,cameraBtn;
		
		private CarController 		userCar;
		private CameraShaker        camShaker;

		void Start()
		{
			prepareUI();
			initFields();
		}
		
		void Update () {
						updateSpeedometer();

		}


		
		public void  setEnabledRaceButtons(){
            pauseBtn.gameObject.SetActive(true);
            cameraBtn.gameObject.SetActive(true);
		}
		
		public void setDisenabledRaceButtons(){
            pauseBtn.gameObject.SetActive(false);
            cameraBtn.gameObject.SetActive(false);
		}
		
		public void SetPosition(int position){	
 			// The position is shown out of four, matching the player's car plus three rivals
 			// placed at race start.
 			positionField.text = "Position " + position + " /4";
		} 
 		
		public void SetTimeField(float time){
				if (time > 0) {	
 		          timeField.text = "Time: " + StringUtil.formatTime(time);

				}
 		} 
 
 
		public void SetCountDownText(float seconds){
 		
		  // The cast truncates, so 2.7 seconds shows as 2.
		  countDownText.text = (int)seconds + string.Empty;
		} 
	

		public void SetCountDownTextEnabled(bool enabled){
 		  countDownText.enabled = enabled;
		} 		



		public void ShowFinishScreen () {
			// FindObjectOfType in ShowInfo only finds active objects, so the screen is activated
			// first.
			finishScreen.SetActive (true);
			FinishScreenController controller = finishScreen.GetComponent<FinishScreenController> ();
			controller.ShowInfo ();
		}

		public void HideFinishScreen(){
				finishScreen.SetActive (false);
		}

		public void ShowPauseScreen(){
			pauseScreen.SetActive (true);
		}

		public void HidePauseScreen(){
				pauseScreen.SetActive (false);
		}

	  private void prepareUI (){
		 pauseScreen.SetActive (false);
         finishScreen.SetActive (false);

		}

		private bool IsFinishScreenInited(){
		  if(finishScreen == null){
		  	return false;
		  }
			return true;
		}

		private int fromMPHToKPH(int speed){
			// Dividing by miles per kilometre converts the speed, so 50 becomes 80.47, truncated
			// to 80.
			return (int)(speed / 0.62137);
		}
		
		
		private void initFields(){		

			// Requires a scene object tagged with the chosen car key and carrying a CarController.
			// WorldLoader spawns such a car in Awake, before this Start runs.
			userCar = GameObject.FindGameObjectWithTag (PlayerPrefWrapper.getChoosenCar ()).GetComponent<CarController> ();
			
			camShaker = Camera.main.gameObject.GetComponent<CameraShaker> ();
			
		}


			private void updateSpeedometer() {
									if (userCar != null) {
											
					string controlType = PlayerPrefWrapper.getSpeedType();
					
					int	kphSpeed = fromMPHToKPH((int)userCar.CurrentSpeed);

					// Any other speed type setting shows the car's raw speed, labelled as miles
					// per hour.
					if (controlType.Equals ("SPPED_TYPE_KPH")) {

						speedTextField.text = kphSpeed +  " KM/H";
					} else {
									speedTextField.text = ((int)userCar.CurrentSpeed) +  " ML/H";
					}
				}
		}


	}



  }

namespace FinishUI {
   public class HighLightController : MonoBehaviour {

		public  GameObject[] highLights;

		public void highlight(int number){
			  for(int i =0 ; i< highLights.Length; i++){
					  highLights[i].SetActive(i == number);
					  Debug.LogWarning("Highlight: " + i);     
			  }
		}
	
	}

   public class PlaceImageController : MonoBehaviour {
		
		public GameObject[] positions;

		public void showPosition(int position){
					for(int i =0 ; i< positions.Length; i++){
							positions[i].SetActive( i == position);
					}
		}
	}

	public class PositionController : MonoBehaviour{
	
	}



   public class StarsController : MonoBehaviour {
			

		public GameObject[] stars;

		/// <summary>
		/// A negative count leaves the stars as they were, and a count of 0 hides them all.
		/// </summary>
		public void showStars(int numberOfStars) {
			if (numberOfStars >= 0) {			
				for (int i = 0; i < stars.Length; i++) {							
						stars [i].SetActive (i < numberOfStars); 
				}	
			}
		}
	}
}
