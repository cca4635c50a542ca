/*
 * Pause button toggles Time.timeScale between 1 and 0, swapping the icon, blocking player input
 * and pausing music; any scale other than exactly 1 is treated as paused and set back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayPanelScript : MonoBehaviour
{
		public Sprite[] pausePlayButtonSprites;
		public Button pausePlayButton;
		// Use this for initialization
		void Start ()
		{
		
		}

		// Update is called once per frame
		void Update ()
		{
		
		}

		public void OnPausePlayButtonClick ()
		{
				if (Time.timeScale == 1) {
						Time.timeScale = 0;
						pausePlayButton.image.sprite = pausePlayButtonSprites [1];
						CopterScript.Instance.IsGetInput = false;
						AudioManager.Instance.PauseInGameMusicLoop ();

				} else {
						Time.timeScale = 1;
						pausePlayButton.image.sprite = pausePlayButtonSprites [0];
						CopterScript.Instance.IsGetInput = true;
						AudioManager.Instance.UnpauseInGameMusicLoop ();

				}
		}
}
