/*
 * Cycles trailing dots on a Text label, adding one every dotDelayTime seconds up to maxDots and
 * then clearing them.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class LoadingDots : MonoBehaviour {

	public int maxDots = 3;
	public float dotDelayTime = 1f;

	private Text dotsLabel;
	private int currentDotAmmount = 0;
	private float timePassed = 0;

	void Start() {
		dotsLabel = GetComponent<Text> ();
	}

	void Update() {
		timePassed += Time.deltaTime;
		if (timePassed > dotDelayTime) {
			timePassed = 0;
			string text = dotsLabel.text;
			// Removes only the dots added on the last tick so the base text survives; with maxDots
			// 3 the count cycles 0, 1, 2, 3, 0.
			text = text.Substring (0, text.Length - currentDotAmmount);
			currentDotAmmount = (currentDotAmmount + 1) % (maxDots + 1);
			for (int i = 0; i < currentDotAmmount; i++) {
				text += ".";
			}
			dotsLabel.text = text;
		}
	}



}
