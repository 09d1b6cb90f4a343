using System.Collections.Generic;
using UnityEngine;

namespace Velnotia
{
	/// <summary>
	/// Plays the game's sounds by key; keys are case-sensitive. Its sources sit on an object kept through scene loads,
	/// so every scene has them. Each clip loads from Resources at "Sounds/" plus its key.
	/// </summary>
	public class AudioManager
	{
		private static readonly string[] musicKeys = { "MenuMusic", "theme" };
		private static readonly string[] effectKeys = { "BtnClick", "PopUp", "StartEngine", "buy", "Nitro" };

		private static AudioManager instance;

		private Dictionary<string, AudioSource> sources = new Dictionary<string, AudioSource> ();

		public static AudioManager GetInstance ()
		{
			if (instance == null) {
				instance = new AudioManager ();
			}
			return instance;
		}

		private AudioManager ()
		{
			GameObject holder = new GameObject ("AudioManager");
			Object.DontDestroyOnLoad (holder);
			foreach (string key in musicKeys) {
				addSource (holder, key, true);
			}
			foreach (string key in effectKeys) {
				addSource (holder, key, false);
			}
		}

		private void addSource (GameObject holder, string key, bool loop)
		{
			AudioSource source = holder.AddComponent<AudioSource> ();
			source.clip = (AudioClip)Resources.Load ("Sounds/" + key);
			source.loop = loop;
			sources.Add (key, source);
		}

		public void playSoundByKey (string key)
		{
			AudioSource source = findSource (key);
			if (source != null) {
				source.Play ();
			}
		}

		public void stopSoundByKey (string key)
		{
			AudioSource source = findSource (key);
			if (source != null) {
				source.Stop ();
			}
		}

		public bool isSoundPlaying (string key)
		{
			AudioSource source = findSource (key);
			return source != null && source.isPlaying;
		}

		private AudioSource findSource (string key)
		{
			AudioSource source;
			if (!sources.TryGetValue (key, out source)) {
				Debug.LogError ("AudioManager: no sound with key " + key);
			}
			return source;
		}
	}
}
