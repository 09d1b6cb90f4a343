using UnityEngine.UI;
using UnityEngine;

namespace Velnotia
{
	public class Utils
	{
		public static void updateCoinAmount(Text label, ref float coins, ref float newCoinAmount, float coinsPerSec)
		{
			// Steps coins toward newCoinAmount at coinsPerSec, then snaps once within coinsPerSec
			// × 0.03. For example, at 1000 per second it snaps within 30.
			if (Mathf.Abs (coins - newCoinAmount) >= coinsPerSec / 33.333332f) {
				float incCoins = coinsPerSec * Time.deltaTime;
			
				if (newCoinAmount - coins < 0) {
					incCoins = -incCoins;
				}
			
				coins += incCoins;
			} else {
				coins = newCoinAmount;
			}
		
			label.text = "" + ((int)coins);
		}
	
		/// <summary>
		/// Steering is divided by this, so turns stay gentle as the speed grows: 1 at rest, 2 at 50.
		/// </summary>
		public static float calculateDivisionFactor(float speed)
		{
			return 1f + Mathf.Abs (speed) / 50f;
		}
	}
}
