/*
 * Pulses the object's uniform scale between minScale and maxScale, starting at full size and
 * shrinking first.
 */
using UnityEngine;

namespace Velnotia
{
	internal class ScaleInOut : MonoBehaviour
	{

		[SerializeField]
		private float fadeSpeedPercents = 0.3f;
		[SerializeField]
		private float minScale = 0.2f;
		[SerializeField]
		private float maxScale = 1;
		private float currentScale;
		private bool actionIn = false;
		private bool actionOut = true;

		void Start ()
		{			
			currentScale = maxScale;
			updateTransform ();
		}

		void Update ()
		{
			// With the defaults, one sweep from 1 down to 0.2 takes 0.8 / 0.3, about 2.7 seconds.
			float deltaScale = Time.deltaTime * fadeSpeedPercents;
			if (actionOut) {
				deltaScale = -deltaScale;
			}
			incFade (deltaScale);
			updateTransform ();
		}

		private void updateTransform ()
		{			
			transform.localScale = vec (currentScale);
		}
		
		/// <summary>
		/// Crossing a limit clamps the scale and flips the direction, so the motion reverses at
		/// each end.
		/// </summary>
		private void incFade (float delta)
		{
			currentScale += delta;
			if (currentScale > maxScale) {
				currentScale = maxScale;
				actionIn = false;
				actionOut = true;
			}
			if (currentScale < minScale) {
				currentScale = minScale;
				actionOut = false;
				actionIn = true;
			}
		}

		private Vector3 vec (float x)
		{
			return new Vector3 (x, x, x);
		}
	}
}
