/*
 * Handles the race screen's pause, resume and quit buttons by coordinating the world UI, the
 * global time scale and the global audio listener.
 */
using UnityEngine;
using UIConstants;
using UIController;

public class ButtonHandler : MonoBehaviour
{

        private GameObject finishLine;
        private WorldUIController worldUIController;

        // Use this for initialization
        void Start ()
        {
                worldUIController = FindObjectOfType<WorldUIController> ();
        }
	
        public void Pause ()
        {
                worldUIController.setDisenabledRaceButtons ();
                worldUIController.ShowPauseScreen ();
                Time.timeScale = 0;
                SoundUtility.offSound ();
        }

        public void Resume ()
        {
                worldUIController.HidePauseScreen ();
                worldUIController.setEnabledRaceButtons ();
                Time.timeScale = 1;
                SoundUtility.onSound ();
        }

        public void GoToRoadSelection(){
                AudioController.stopTheme();
                MadLevelManager.MadLevel.LoadLevelByName (Velnotia.CoreConfig.FirstSceneName);
                // Time scale and listener mute are global and outlive the scene change, so they
                // are reset here; otherwise the next scene would start frozen and silent.
                Time.timeScale = 1;
                SoundUtility.onSound();
        }
}
