/*
 * Game-over settings panel that highlights the saved game mode and theme and lets the player
 * change them; Done returns to the game-over panel. GameMode and the theme index are used directly
 * as indexes into the button and theme image arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsPanelScript : MonoBehaviour {

	public Color resetingColor;
	public Color selectedModeColor;
	public Color unSelectedThemeColor;
	public Color selectedThemeColor;

	public Image[] buttons;
	public Image[] themes;

	void OnEnable(){

		buttons[CopterScript.Instance.GameMode].color=selectedModeColor;
		themes [PlateFormManagerScript.Instance.CurrentPlateformIndex].color=selectedThemeColor;
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnModeButtonClick(int mode){
		AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);

		// The old button is reset before the mode changes, because both steps use GameMode as the
		// index.
		buttons[CopterScript.Instance.GameMode].color=resetingColor;
		CopterScript.Instance.GameMode = mode;
		buttons[CopterScript.Instance.GameMode].color=selectedModeColor;


	}

	public void OnThemeButtonClick(int index){
		AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);

		themes[PlateFormManagerScript.Instance.CurrentPlateformIndex].color=unSelectedThemeColor;
		PlateFormManagerScript.Instance.CurrentPlateformIndex = index;
		// Applies the new theme's background color at once; platforms taken from the pool
		// afterwards use the new index.
		PlateFormManagerScript.Instance.SetCurrentTheme(PlateFormManagerScript.Instance.CurrentPlateformIndex);
		themes[PlateFormManagerScript.Instance.CurrentPlateformIndex].color=selectedThemeColor;
	}

	public void OnDoneButtonClick(){
		AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);

		// Both panel changes animate through UiManagerScript, and the shared backdrop ends up
		// shown because the show call comes last.
		UiManagerScript.Instance.IsEnableSettingsPanel = false;
		UiManagerScript.Instance.IsEnableGameOverPanel = true;
	}


}
