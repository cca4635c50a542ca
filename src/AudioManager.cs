/*
 * Plays game sound through two AudioSource components on this object: index 0 carries one-shot and
 * looped effects picked by clip name, and index 1 carries the menu or in-game music loop. The
 * sound and music switches are kept in PlayerPrefs as 1 or 0, and a missing key is written as 1 on
 * first read, so both start on. Callers pass IsMusic into the music methods themselves, while the
 * effect methods check IsSound on their own.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
		private static AudioManager audioManager;
		/// <summary>
		/// Filled in Start from GetComponents, so element order follows the component order on the
		/// object; indexes 0 and 1 are both used.
		/// </summary>
		AudioSource[] audioSource;
		public AudioClip inGameLoop;
		public AudioClip menuLoop;
		public AudioClip[ ] clips;

		void Awake ()
		{
				audioManager = this;
		}

		void Start ()
		{
				audioSource = GetComponents<AudioSource> ();
		}

		void Update ()
		{
		}

		public void StartMenuMusicLoop (bool isMusic)
		{
				// Passing false stops the music and clears the clip rather than pausing it, so a
				// later true restarts the loop from its beginning.
				audioSource [1].volume = 1;
				if (isMusic) {
						audioSource [1].loop = true;
						audioSource [1].clip = menuLoop;
						audioSource [1].Play ();
				} else {
						audioSource [1].Stop ();
						audioSource [1].clip = null;	
				}
		}

		public void StartInGameLoop (bool isMusic)
		{
				audioSource [1].volume = 1;
				if (isMusic) {
						audioSource [1].loop = true;
						audioSource [1].clip = inGameLoop;
						audioSource [1].Play ();
				} else {
						audioSource [1].Stop ();
						audioSource [1].clip = null;	
				}
		}

		public void PauseInGameMusicLoop ()
		{
				audioSource [1].Pause ();
		}

		public void UnpauseInGameMusicLoop ()
		{
				audioSource [1].UnPause ();
		}

		public void StopAudio ()
		{
				audioSource [0].Stop ();
				audioSource [0].clip = null;
		}

		public void PlayAudioClip (string audioClipName, float volume = 1)
		{
				audioSource [0].loop = false;
				// Clips are matched by exact asset name; the first match plays and an unknown name
				// plays nothing. PlayOneShot lets effects overlap on source 0.
				if (IsSound) {
						for (int i = 0; i < clips.Length; i++) {
								if (clips [i].name == audioClipName) {
										audioSource [0].PlayOneShot (clips [i],volume);
										break;
								}
						}
				}
		}

		public void PlayAudioClipInLoop (string audioClipName, float volume = 1)
		{
				audioSource [0].loop = true;
				if (IsSound) {
						for (int i = 0; i < clips.Length; i++) {
								if (clips [i].name == audioClipName) {
										// Unlike PlayAudioClip, this replaces source 0's clip, and
										// StopAudio is what ends it.
										audioSource [0].clip = clips [i];
										audioSource [0].Play ();
										break;
								}
						}
				}
		}

		public static AudioManager Instance {
				get {
						return audioManager;
				}
		}

		public bool IsSound {
				get {
						if (!PlayerPrefs.HasKey ("isSound")) {
								PlayerPrefs.SetInt ("isSound", 1);
						}
						if (PlayerPrefs.GetInt ("isSound") == 0) {
								return false;
						} else {
								return true;
						}
				}

				set {
						if (value) {
								PlayerPrefs.SetInt ("isSound", 1);
						} else {
								PlayerPrefs.SetInt ("isSound", 0);
						}
				}
		}

		public bool IsMusic {
				get {
						if (!PlayerPrefs.HasKey ("isMusic")) {
								PlayerPrefs.SetInt ("isMusic", 1);
						}
						if (PlayerPrefs.GetInt ("isMusic") == 0) {
								return false;
						} else {
								return true;
						}
				}
				set {
						if (value) {
								PlayerPrefs.SetInt ("isMusic", 1);
						} else {
								PlayerPrefs.SetInt ("isMusic", 0);
						}
				}
		}
}
