/*
 * Runs a one-time tutorial that hides the scene's buttons and walks through tips. On start, unless
 * a PlayerPrefs flag shows the tutorial already ran, a coroutine gathers every active Button,
 * hides and disables them, shows the canvas and the first tip. Each nextBtnAction call moves to
 * the next tip and reactivates that tip's objects. Past the last tip, the coroutine's wait loop
 * ends, restores the buttons and saves the flag.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Velnotia
{
    public class TutorialController : MonoBehaviour
	{
		[System.Serializable] public class TutorItem
		{
			public string tutorialText;
			public GameObject[] objectsToShow;
			public bool setInteractable;
		}
		
        public TutorItem[] tutorialTips;
        public Text tutorialText;
        public GameObject tutorialCanvas;
		
		const string TUTORIAL_SHOWN_KEY = "velnotia_tutorial_shown_key";

		int currentLineIndex;
		Button[] buttons;
		TutorItem currentTip;
        bool stayInTutorial = true;
		
		void Awake () 
		{

		}	
				
		void Start () 
		{
			// GetInt returns 0 for a missing key, so a first run starts the tutorial.
			if(PlayerPrefs.GetInt(TUTORIAL_SHOWN_KEY) == 1)
				return;
			StartCoroutine(startTutorial());
		}
		
		public void nextBtnAction()
		{
			currentLineIndex++;
			updateTutorial();
		}

		void updateTutorial()
		{
			// With 3 tips, the third nextBtnAction call sets the index to 3, which ends the
			// tutorial.
			if(currentLineIndex == tutorialTips.Length)
			{
                stayInTutorial = false;
                return;
			}
			
			currentTip = tutorialTips[currentLineIndex];
			
			tutorialText.text = currentTip.tutorialText;
			foreach(GameObject obj in currentTip.objectsToShow)
			{
				obj.SetActive(true);
				
				// Only tips with setInteractable re-enable buttons, because startTutorial disabled
				// every gathered button.
				if(currentTip.setInteractable)
				{
					Button objButton = obj.GetComponent<Button>();
					if(objButton)
						objButton.interactable = true;
				}
				
				
			}
        }

        IEnumerator startTutorial()
        {
            yield return new WaitForSeconds(0.1f);
            
            // Runs while the tutorial canvas is still inactive, so FindObjectsOfType skips its
            // buttons and they stay usable.
            buttons = FindObjectsOfType<Button>();
            
			tutorialCanvas.SetActive (true);
			
			setButtonsInteractible (false);
			foreach(Button obj in buttons)
				obj.gameObject.SetActive(false);
			
			updateTutorial();
			
			while(stayInTutorial)
				yield return null;
			
			tutorialCanvas.SetActive (false);
			foreach(Button obj in buttons)
				obj.gameObject.SetActive (true);

			setButtonsInteractible (true);
			
			PlayerPrefs.SetInt(TUTORIAL_SHOWN_KEY, 1);
		}

		void Update () {
		
		}
		
		void setButtonsInteractible(bool state)
		{	
			foreach(Button button in buttons)
				button.interactable = state;
		}
	}
}
