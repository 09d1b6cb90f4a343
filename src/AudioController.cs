/*
 * Exposes static helpers that play or stop named sounds through the shared AudioManager instance,
 * so menu and race code can trigger audio without holding a reference. Each method passes one
 * fixed sound key, and only the menu music checks whether it is already playing first.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {

        public static void playMenuSound () {  
                // The playing check stops repeated calls, such as re-entering a menu, from
                // restarting or stacking the music.
                if(!Velnotia.AudioManager.GetInstance().isSoundPlaying("MenuMusic"))
                {
                        Velnotia.AudioManager.GetInstance().playSoundByKey ("MenuMusic");
                }
        }

        public static void stopMenuSound () {
                Velnotia.AudioManager.GetInstance().stopSoundByKey ("MenuMusic");
        }

        public static void playBtnClick () {
                Velnotia.AudioManager.GetInstance().playSoundByKey ("BtnClick");
        }

        public static void playPopup () {
                Velnotia.AudioManager.GetInstance().playSoundByKey ("PopUp");
        }

        public static void playStartEngine () {
                Velnotia.AudioManager.GetInstance().playSoundByKey ("StartEngine");
        }

        public static void playBuySound () {
                Velnotia.AudioManager.GetInstance().playSoundByKey ("buy");
        }


        public   static void playTheme() {
                Velnotia.AudioManager.GetInstance().playSoundByKey("theme");
        }

        public static void stopTheme() {
                Velnotia.AudioManager.GetInstance().stopSoundByKey("theme");
        }
}
