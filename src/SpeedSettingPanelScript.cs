/*
 * Pre-game panel for choosing the game mode and theme, shown first by UiManagerScript; Done opens
 * the touch-to-start panel. It works like the settings panel, except that the color used to clear
 * a mode button is read from the first button each time the panel opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedSettingPanelScript : MonoBehaviour {

	private Color resetingColor;
	public Color selectedModeColor;
	public Color unSelectedThemeColor;
	public Color selectedThemeColor;

	public Image[] buttons;
	public Image[] themes;

	void OnEnable(){

		// This is read before highlighting, so it holds button 0's color at this moment; if button
		// 0 still shows the selected color, that color is what gets copied.
		resetingColor=buttons [0].color;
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

		// The reset comes first because GameMode serves as both the old and the new index.
		buttons[CopterScript.Instance.GameMode].color=resetingColor;
		CopterScript.Instance.GameMode = mode;
		buttons[CopterScript.Instance.GameMode].color=selectedModeColor;

	}

	public void OnThemeButtonClick(int index){
		AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);

		themes[PlateFormManagerScript.Instance.CurrentPlateformIndex].color=unSelectedThemeColor;
		PlateFormManagerScript.Instance.CurrentPlateformIndex = index;
		PlateFormManagerScript.Instance.SetCurrentTheme(PlateFormManagerScript.Instance.CurrentPlateformIndex);
		themes[PlateFormManagerScript.Instance.CurrentPlateformIndex].color=selectedThemeColor;
	}

	public void OnDoneButtonClick(){
		AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_CLICK, 0.5f);

		UiManagerScript.Instance.IsEnableSpeedSettingsPanel = false;
		UiManagerScript.Instance.IsEnableTouchToStartPanel = true;
	}
}
