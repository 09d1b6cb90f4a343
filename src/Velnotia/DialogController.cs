/*
 * Shows a timed message box: showDialog fills in the text and starts a countdown, and Update hides
 * the box once the elapsed time reaches the given length. The static helpers find the scene's
 * DialogController, so other code can show or hide the message without holding a reference.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Velnotia
{
	public class DialogController : MonoBehaviour
	{
		public GameObject dialogBox;
		public Text dialogText;
		private float dialogTimeElapsed;
		private float dialogLength;

		void Update ()
		{
			if (dialogBox.activeSelf) {
				if (dialogTimeElapsed >= dialogLength) {
					dialogBox.SetActive (false);
				} else {
					dialogTimeElapsed += Time.deltaTime;
				}
			}
		}

		public void showDialog (string text, float time)
		{
			AudioController.playPopup ();
			dialogBox.SetActive (true);
			dialogText.text = text;
			dialogTimeElapsed = 0;
			dialogLength = time;
		}

		public void hideDialog ()
		{
			dialogBox.SetActive (false);
			// Marking the time as used up means the box closes on the next Update even if
			// something reactivates it.
			dialogTimeElapsed = dialogLength;
		}

		public bool IsDialogBoxActive {
			get {
				return dialogBox.activeSelf;
			}
		}

		public static void showGlobalDialog (string text, float time)
		{
			DialogController controller = UnityEngine.Object.FindObjectOfType<DialogController> ();
			if (controller != null) {
				controller.showDialog (text, time);
			} else {
				Debug.LogError ("Can't find DialogController :(");
			}
		}

		public static void hideGlobalDialog ()
		{				
			DialogController controller = UnityEngine.Object.FindObjectOfType<DialogController> ();
			if (controller != null) {
				controller.hideDialog ();
			} else {
				Debug.LogError ("Can't find DialogController :(");
			}
		}

	}
}
