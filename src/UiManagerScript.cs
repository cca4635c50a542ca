/*
 * Switches the game's UI panels on and off with their animations and a shared backdrop image. Each
 * panel property reads the panel's activeSelf, and setting it starts WaitAndOpen. Showing a panel
 * activates it at once, fires the "show" trigger and turns the backdrop on. Hiding fires "hide",
 * turns the backdrop off and deactivates the panel one second later so the animation can play.
 * Start opens the speed settings panel first.
 */
using UnityEngine;
using System.Collections;

public class UiManagerScript : MonoBehaviour {


	private static UiManagerScript uiInstance;


	public GameObject touchToStart;
	public GameObject gameOverPanel;
	public GameObject settingsPanel;
	public GameObject copterShopPanel;
	public GameObject backImage;
	public GameObject saveMePanel;
	public GameObject speedSettingPanel;
	public GameObject pausePanel;

	void Awake () {
		uiInstance=this;
	}

	void Start () {
		IsEnableSpeedSettingsPanel = true;
	}

	// Update is called once per frame
	void Update () {
		
	}

	public static UiManagerScript Instance{
		get{ return uiInstance;}
	}



	public bool IsEnableTouchToStartPanel{
		get{ 
			// This reads true during the one-second hide delay, since the panel stays active until
			// the delay ends.
			return touchToStart.activeSelf;
		}
			set{ 
			if (value) {
				StartCoroutine (WaitAndOpen (touchToStart, value, 0, true));

			} else {
				StartCoroutine (WaitAndOpen (touchToStart, value, 1f, false));

			}
		}
	}


	public bool IsEnableGameOverPanel{
		get{ 
			return gameOverPanel.activeSelf;
		}
		set{ 
			if (value) {
				StartCoroutine (WaitAndOpen (gameOverPanel, value,0,true));
			} else {
				StartCoroutine (WaitAndOpen(gameOverPanel ,value,1f,false));
			}
		}
	}

	public bool IsEnableSettingsPanel{
		get{ 
			return settingsPanel.activeSelf;
		}
		set{ 
			if (value) {
				StartCoroutine (WaitAndOpen (settingsPanel, value,0,true));
			} else {
				StartCoroutine (WaitAndOpen(settingsPanel ,value,1f,false));
			}
		}
	}

	public bool IsEnableSpeedSettingsPanel{
		get{ 
			return speedSettingPanel.activeSelf;
		}
		set{ 
			if (value) {
				StartCoroutine (WaitAndOpen (speedSettingPanel, value,0,true));
			} else {
				StartCoroutine (WaitAndOpen(speedSettingPanel ,value,1f,false));
			}
		}
	}

	public bool IsEnableCopterShopPanel{
		get{ 
			return copterShopPanel.activeSelf;
		}
		set{ 
			if (value) {
				StartCoroutine (WaitAndOpen (copterShopPanel, value,0,true));
			} else {
				StartCoroutine (WaitAndOpen(copterShopPanel ,value,1f,false));
			}

		}
	}

	public bool IsEnableSaveMePanel{
		get{ 
			return saveMePanel.activeSelf;
		}
		set{ 
			if (value) {
				StartCoroutine (WaitAndOpen (saveMePanel, value,0,true));
			} else {
				StartCoroutine (WaitAndOpen(saveMePanel ,value,1f,false));
			}

		}
	}

	public bool IsEnablePausePanel{
		get{ 
			return pausePanel.activeSelf;
		}
		set{ 
			if (value) {
				StartCoroutine (WaitAndOpen (pausePanel, value,0,true));
			} else {
				StartCoroutine (WaitAndOpen(pausePanel ,value,1f,false));
			}

		}
	}

	/// <summary>
	/// Runs on this manager rather than the panel, so the delayed deactivation still happens after
	/// the panel's own scripts stop.
	/// </summary>
	private IEnumerator WaitAndOpen(GameObject gm,bool isEnable,float t,bool isEnableBackground){

		Animator animPanel = gm.GetComponent<Animator>();

		// Without an Animator nothing is activated here, but the SetActive after the wait still
		// applies.
		if(animPanel!=null){
			if(isEnable){
				gm.SetActive (true);
				animPanel.SetTrigger ("show");
			}else{
				animPanel.SetTrigger ("hide");
			}
		}

		// The backdrop is shared, and code up to the first yield runs at once. So when one panel
		// is hidden and another shown in the same frame, the later call decides whether the
		// backdrop ends up on.
		if (isEnableBackground) {
			backImage.SetActive (true);
		} else {
			backImage.SetActive (false);
		}

		yield return new WaitForSeconds(t);
		gm.SetActive(isEnable);
	}
}
