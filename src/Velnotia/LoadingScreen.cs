/*
 * Loads the next level in the background while showing rotating tips, and lets the new scene
 * activate only after minimumLoadTime seconds have passed. Start picks a random tip and starts
 * both coroutines, and each tip coroutine waits tipTime and then schedules the next one.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using Velnotia.Core;

namespace Velnotia
{
	public class LoadingScreen : MonoBehaviour
	{

		public Text tipText;
		public string[] tips;
		public float tipTime = 7.0f;
		public float minimumLoadTime;

		private int currentTipIndex = 0;
		private AsyncOperation async;

		public float timePassed = 0.0f;

		IEnumerator startLevelLoad ()
		{					
			string nextLevel = BaseGameController.getNextLevelName ();		
			async = Application.LoadLevelAsync (nextLevel);	 
			// While activation is held back, the load stops short of completion, and the yield
			// below does not resume until Update allows activation.
			async.allowSceneActivation = false;
			Debug.Log ("loading level: " + nextLevel);
			yield return async;           
		}
		
		// Use this for initialization
		void Start ()
		{
			string nextLevelName = BaseGameController.getNextLevelName ();
			if (String.IsNullOrEmpty (nextLevelName)) {					
				// The error text also appears in the tip label, and no loading starts.
				Debug.LogError(tipText.text = "Next level name is empty");
				return;
			}
			
			currentTipIndex = UnityEngine.Random.Range (0, tips.Length);
			tipText.text =tips [currentTipIndex];
			StartCoroutine (ShowNextTip ());
			StartCoroutine (startLevelLoad ());
		}


		void Update ()
		{
			timePassed += Time.deltaTime;

			if (async != null && timePassed > minimumLoadTime) {
				async.allowSceneActivation = true;
			}
		}
	
		IEnumerator ShowNextTip ()
		{
			yield return new WaitForSeconds (tipTime);

			loadNextTip ();
		}

		private void loadNextTip ()
		{			
			currentTipIndex = (currentTipIndex + 1) % tips.Length;
			tipText.text = tips [currentTipIndex];
			StartCoroutine (ShowNextTip ());
		}
	}
}
