/*
 * Mutes or restores all game audio globally by pausing the audio listener and setting its volume
 * to zero or full.
 */
using UnityEngine;

public class SoundUtility   {

        public static void offSound(){
                AudioListener.pause = true;
                AudioListener.volume = 0;
        }

        public static void onSound(){
                AudioListener.pause = false;
                AudioListener.volume = 1;
        }
}
