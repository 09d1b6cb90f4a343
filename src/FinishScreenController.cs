/*
 * Fills the end-of-race screen: ShowInfo reads the player's lap time, hides the race overlay
 * objects, lists the finishing order and shows the reward for the player's place. The order comes
 * from RoadLine, and the row matching the chosen car is marked as the player's. That row drives
 * the place image, highlight and star count, and the other rows get random display names.
 * showReward reads the RoadLine cached by showPositionList, so it must run second.
 */
using UnityEngine;
using UnityEngine.UI;
using Velnotia;

using FinishUI;



public class FinishScreenController : MonoBehaviour
{

        public Text rewardText;
        public Text[] positions;
        public GameObject[] topUIs;

        /// <summary>
        /// Filler names for rows that aren't the player. Each row picks independently, so a name
        /// can repeat.
        /// </summary>
        public string[] names = {"James", "Clarkson", "May", "John", "Monica", "Stephan", "Alice", "Lara", "Michel", "Megan"}; 
        private int numberOfStars = 3;

        private TimeLapSystem timeLapSystem;
        private RoadLine roadLine;

        private float time;

        private PlaceImageController placeImageController;
        private PositionController positionController;
        private StarsController starsController;
        private HighLightController highlightController;
        

        private void initControllers(){
          placeImageController = FindObjectOfType<PlaceImageController>();
          positionController = FindObjectOfType<PositionController>();
          starsController = FindObjectOfType<StarsController>();  
          highlightController = FindObjectOfType<HighLightController>();      
        }


        public void ShowInfo ()
        {
                timeLapSystem = FindObjectOfType<TimeLapSystem> ();
                time = timeLapSystem.time;
                for (int i = 0; i < topUIs.Length; i++) {
                        topUIs [i].SetActive (false);
                }
                showPositionList ();
                showReward ();
        }

       
        

        private void showPositionList(){
                bool showAd = true;
                if(roadLine == null){
                    roadLine = FindObjectOfType<RoadLine>();
                }
                // An index in this array is the finishing place, with 0 being first. positions
                // must have at least as many entries.
                string[] carPositions = roadLine.GetPositionsList();

                for (int i = 0; i < carPositions.Length; i++) {
                        if (carPositions [i].Equals (PlayerPrefWrapper.getChoosenCar ())) {
                                positions [i].text = "You\t\t\t\t\t" + StringUtil.formatTime (time);
                                 initControllers();
                                  placeImageController.showPosition(i);
                                  highlightController.highlight(i);                                

                                // Stars are three minus the place index, so first place gets 3 and
                                // fourth gets 0.
                                starsController.showStars(numberOfStars - i);
                                if (i < 3) {
                              // For a top-three finish, the interstitial ad is skipped when
                              // registerGamePlayed returns true. Other places keep showAd true.
                              showAd = !RateController.registerGamePlayed();                              
                                }
                        } else {
                                positions [i].text = names [Random.Range (0, names.Length)];                            
                        }
                }      
                if (showAd) {                      
                  AdsManager.showInterstialAd();
                }                  
        }


        private void showReward(){
                RewardSystem rewardSystem = FindObjectOfType<RewardSystem>();
                int position = roadLine.GetUserPosiition();
                rewardText.text = rewardSystem.GetRewardForPlace(position) + string.Empty;
        }
}
