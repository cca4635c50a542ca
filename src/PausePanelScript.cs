using UnityEngine;

/// <summary>
/// Holds the button callbacks wired to the pause panel.
/// </summary>
public class PausePanelScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnRestartButtonClick(){
		
		
	}

	public void OnResumeButtonClick(){


	}

	public void OnHomeButtonClick(){

	}
}
