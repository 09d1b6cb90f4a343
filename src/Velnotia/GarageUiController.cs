/*
 * Updates the garage stats panel: the money label, up to three upgrade level bars, and three stat
 * bars scaled horizontally by value over a fixed maximum.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Velnotia
{
	internal class GarageUiController : MonoBehaviour
	{
		public const int maxLevels = 3;
		public GameObject[] bars;
		public Image accelerationBar;
		public Image controlBar;
		public Image topSpeedBar;
		public Text moneyLabel;

		private float maxAcceleratin = 400;
		private float maxControl = 100;
		private float maxTopSpeed = 340;

		private void Start ()
		{				
		}

		public void setMoney (int val)
		{
			moneyLabel.text = "" + val;
		}

		public void setUpgradeLevel (int level)
		{			
			// Shows the first `level` bars and hides the rest, so level 2 turns on bars 0 and 1
			// and hides bar 2.
			for (int i = 0; i < maxLevels; i++) {
				bars [i].SetActive (i < level);
			}
		}
	
		public void setAcceleration (float val)
		{
			setPercents (accelerationBar, val / maxAcceleratin);
		}

		public void setControl (float val)
		{
			setPercents (controlBar, val / maxControl);
		}
	
		public void setTopSpeed (float val)
		{
			setPercents (topSpeedBar, val / maxTopSpeed);
		}

		private void setPercents (Image bar, float val)
		{
			Vector3 scale = bar.rectTransform.localScale;

			// Clamping keeps each bar within full width: acceleration 200 of 400 gives 0.5, and
			// 500 still gives 1.
			scale.x = Mathf.Clamp01 (val);

			bar.rectTransform.localScale = scale;

		}

	
	}
}
