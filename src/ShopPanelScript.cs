/*
 * Copter shop panel where each button's label shows whether its copter is unlocked by the
 * played-game count. Pressing an unlocked button selects that copter.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopPanelScript : MonoBehaviour {
	public Button[] gamesButton;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnEnable(){
		ShopStatistics ();
	}
	
	public void OnGamesButtonClick(int index){

		// The label holds the button's state, so buttons reading "Lock" or "Selected" do nothing.
		if(gamesButton[index].GetComponentInChildren<Text>().text=="Use"){

			ShopManagerScript.Instance.CurrentCopter = index;
			ShopStatistics ();

			CopterManagerScript.Instance.SetCurrentCopter();
		}
	}


	public void ShopStatistics(){
		for(int i=0;i<gamesButton.Length;i++){

			// Button i needs list entry i, so there can be no more buttons than list entries. With
			// 160 games, indexes 0 to 2 read Use and indexes 3 and 4 read Lock.
			if (ScoreManagerScript.Instance.Games >= ShopManagerScript.Instance.Shop ["games"] [i]) {

				gamesButton [i].GetComponentInChildren<Text> ().text = "Use";

			} else {

				gamesButton [i].GetComponentInChildren<Text> ().text = "Lock";
			}
		}

		// Replaces the loop's label for the current copter.
		gamesButton[ShopManagerScript.Instance.CurrentCopter].GetComponentInChildren<Text>().text="Selected";
	}

	public void OnBackButtonClick(){
		UiManagerScript.Instance.IsEnableCopterShopPanel = false;

	}
}
