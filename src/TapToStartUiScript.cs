using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TapToStartUiScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnEnable(){

		// Play starts one second after each time this panel is shown.
		StartCoroutine(SetTrueIsStartGame(1f));
	}

	private IEnumerator SetTrueIsStartGame(float t){
		yield return new WaitForSeconds (t);
		CopterScript.Instance.IsStartGame = true;
	}
}
