using UnityEngine;

public class UpPlateFormScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Returns the platform to the pool once no camera renders it, including the editor scene view.
	/// </summary>
	void OnBecameInvisible(){
	
		PoolManager.Instance.ReCycleGameObject (gameObject);
	
	
	}

}
