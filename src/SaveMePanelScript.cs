/*
 * Offers a second chance after a crash by showing the saved life count and a countdown. Pressing
 * the button in time spends one life and resumes the copter. Otherwise the panel switches to the
 * game-over panel and stops the copter.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SaveMePanelScript : MonoBehaviour {
	public Text timerText;
	public Text lifeText;

	void OnEnable(){
		
		lifeText.text="You Have "+ScoreManagerScript.Instance.Life+" Life";
		

		StartCoroutine (Timer (3));
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnSaveMeButtonClick(){
		AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);

		// With no lives left, the press only plays the click sound and the countdown goes on.
		if(ScoreManagerScript.Instance.Life>0){

			ScoreManagerScript.Instance.IncrementLife (string.Empty, -1);
			CopterScript.Instance.ResumeCopter ();
			UiManagerScript.Instance.IsEnableSaveMePanel = false;

		}
	}

	/// <summary>
	/// With 3, the label reads 3, then 3, 2, 1 and 0 one second apart, so the panel closes after
	/// four seconds.
	/// </summary>
	private IEnumerator Timer(int maxSec){
		timerText.text="Wait.... "+maxSec;
		int i=maxSec;

		while(i>=0){
			yield return new WaitForSeconds(1f);
			timerText.text="Wait.... "+i;
			i--;
		}

		UiManagerScript.Instance.IsEnableSaveMePanel = false;
		UiManagerScript.Instance.IsEnableGameOverPanel = true;
		CopterScript.Instance.StopCopter ();


	}
}
