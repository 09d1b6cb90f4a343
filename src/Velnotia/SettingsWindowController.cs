/*
 * Lets the player pick the control type (tilt or touch) and the speed unit (kph or mph) with
 * paired buttons. The chosen option is marked by swapping a button's image with its disabled
 * sprite. init swaps the stored choice once, and each setter swaps both buttons of its pair, which
 * moves the marking from one button to the other.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Velnotia
{
	internal class SettingsWindowController : MonoBehaviour
	{
		public Button tilt;
		public Button touch;
		public Button kph;
		public Button mph;
		
		void Start ()
		{
			tilt.onClick.AddListener (() => {
				setTilt ();
			});

			touch.onClick.AddListener (() => {
				setTouch ();
			});

			kph.onClick.AddListener (() => {
			
				setKmh ();
			});

			mph.onClick.AddListener (() => {
				setMmh ();
			});

			init ();
		}

		private void init ()
		{
			string control = PlayerPrefWrapper.getControlType ();
			string speed_type = PlayerPrefWrapper.getSpeedType ();

			// These literals must equal the strings PlayerPrefWrapper returns, spelling included,
			// or no button is marked.
			if (control == "CONTROL_TYPE_TILT") {
				swapSprites (tilt);											
			}
			if (control == "CONTROL_TYPE_TOUCH") {
				swapSprites (touch);
			}
			if (speed_type == "SPPED_TYPE_KPH") {
				swapSprites (kph);																									
			}
			if (speed_type == "SPPED_TYPE_MPH") {
				swapSprites (mph);
			}
		}

		private void setTilt ()
		{
			string control = PlayerPrefWrapper.getControlType ();
			// Skipping the swap when the choice is already stored stops the two buttons from
			// trading their marking back.
			if (control != "CONTROL_TYPE_TILT") {
				swapSprites (tilt);
				swapSprites (touch);
				PlayerPrefWrapper.setControlTilt ();
				AudioController.playBtnClick ();
			}
		}

		private void setTouch ()
		{
			string control = PlayerPrefWrapper.getControlType ();
			if (control != "CONTROL_TYPE_TOUCH") {
				swapSprites (tilt);
				swapSprites (touch);
				PlayerPrefWrapper.setControlTouch ();
				AudioController.playBtnClick ();
			}
		}

		private void setKmh ()
		{
			string speed_type = PlayerPrefWrapper.getSpeedType ();

			if (speed_type != "SPPED_TYPE_KPH") {
				swapSprites (kph);
				swapSprites (mph);
				PlayerPrefWrapper.setSpeedTypeKPH ();
				AudioController.playBtnClick ();
			}
		}

		private void setMmh ()
		{
			string speed_type = PlayerPrefWrapper.getSpeedType ();
			if (speed_type != "SPPED_TYPE_MPH") {
				swapSprites (kph);
				swapSprites (mph);
				PlayerPrefWrapper.setSpeedTypeMPH ();
				AudioController.playBtnClick ();
			}							
		}

		/// <summary>
		/// Exchanges the button's current sprite with its disabled sprite, so calling it twice
		/// restores the original look.
		/// </summary>
		private void swapSprites (Button btn)
		{
			SpriteState ss = btn.spriteState;
			Sprite img = btn.image.sprite;

			btn.image.sprite = ss.disabledSprite;
			ss.disabledSprite = img;				
			btn.spriteState = ss;
		}

	}
}
