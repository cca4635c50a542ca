/*
 * Game-over screen: each time it is enabled it ends the recording, shows score and high score,
 * counts toward an interstitial ad and sets the sound icon. Its buttons play a click and then
 * restart the run, open settings, the leaderboard, sharing, the copter shop or the last recording,
 * or flip sound and music.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverPanelScript : MonoBehaviour
{
		public Text scoreText;
		public Text highScoreText;
		public Sprite[] soundButtonSprite;
		public Button soundButton;

		void OnEnable ()
		{
				Everyplay.StopRecording ();
				this.scoreText.text = "Score : " + ScoreManagerScript.Instance.Score;
				this.highScoreText.text = "High Score : " + ScoreManagerScript.Instance.HighScore;
				// With AdDisplayRatio 2 the counter goes 1, 2, 3; at 3 it exceeds the ratio,
				// resets to 0 and an interstitial is requested to show, so one game over in three
				// tries an ad.
				GoogleAdsManager.Instance.AdCounter++;

				if (GoogleAdsManager.Instance.AdCounter > GoogleAdsManager.Instance.AdDisplayRatio) {
						GoogleAdsManager.Instance.AdCounter = 0;
						GoogleAdsManager.Instance.ShowInterstitial ();
				}
				// Sprite 1 means both sound and music are on; any other mix uses sprite 0.
				if (AudioManager.Instance.IsSound && AudioManager.Instance.IsMusic) {
						soundButton.image.sprite = soundButtonSprite [1];
				} else {
						soundButton.image.sprite = soundButtonSprite [0];
				}

		}

		void OnDisable ()
		{

		}

		// Use this for initialization
		void Start ()
		{
		}

		// Update is called once per frame
		void Update ()
		{
	
		}

		public void OnTryAgainButtonClick ()
		{
				AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);
				// Pooled objects are recycled before BarManagerScript.Reset takes five new bars
				// from the pool, and the touch-to-start panel comes last, so the next tap starts
				// from the reset state.
				CopterScript.Instance.ResetCopterPosition ();
				PoolManager.Instance.RecycleAllGameObject ();
				PlateFormManagerScript.Instance.ResetPlateforms ();
				BarManagerScript.Instance.Reset ();
				UiManagerScript.Instance.IsEnableGameOverPanel = false;
				UiManagerScript.Instance.IsEnableTouchToStartPanel = true;
		}

		public void OnSettingsButtonClick ()
		{
				AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);
				UiManagerScript.Instance.IsEnableGameOverPanel = false;
				UiManagerScript.Instance.IsEnableSettingsPanel = true;
		}

		public void OnLeaderBoardButtonClick ()
		{
				AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);
				LeaderBoardManager.Instance.ShowLeaderboard ();
		}

		public void OnTwitterButtonClikc ()
		{
				AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);
				MSPTwitterUseExample.Instance.CaptureAndPostScreenShot ();
		}

		public void OnTakeShotButtonClick ()
		{
				AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);
				MSPTwitterUseExample.Instance.ShareMediaWithNativeIntent ();
		}

		public void OnChooseCopterButtonClick ()
		{
				AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);
				UiManagerScript.Instance.IsEnableCopterShopPanel = true;
		}

		public void OnReplayButtonClick ()
		{
				AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);
				Everyplay.PlayLastRecording ();
				
		}

		public void OnSoundButtonclick ()
		{
				AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);
				// The click above plays under the old sound setting. Each flag flips on its own,
				// so the icon shows on only if both end up on.
				AudioManager.Instance.IsMusic = !AudioManager.Instance.IsMusic;
				AudioManager.Instance.IsSound = !AudioManager.Instance.IsSound;
				if (AudioManager.Instance.IsSound && AudioManager.Instance.IsMusic) {
						soundButton.image.sprite = soundButtonSprite [1];
				} else {
						soundButton.image.sprite = soundButtonSprite [0];
				}
		}
}
