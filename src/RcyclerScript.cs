/*
 * Trigger that returns tagged objects to the pool as they touch it and requests replacements.
 */
using UnityEngine;

public class RcyclerScript:MonoBehaviour{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter2D(Collider2D colliderInfo){

		if (colliderInfo.CompareTag (ConstantsAndTags.BAR_TAG)) {

			PoolManager.Instance.ReCycleGameObject (colliderInfo.gameObject);
		} else if (colliderInfo.CompareTag (ConstantsAndTags.ADD_NEW_BAR_TAG)) {

			PoolManager.Instance.ReCycleGameObject (colliderInfo.gameObject);
			// Only marker-tagged bars add two new bars, placed at the current bar distance.
			BarManagerScript.Instance.SetNewBars (2, BarManagerScript.Instance.BarDistance);
		}

		// This is a separate check, so a platform adds a new pair here without being recycled by
		// this script.
		if (colliderInfo.CompareTag (ConstantsAndTags.PLATEFORM)) {

			PlateFormManagerScript.Instance.SetNewPlateform();
		}
	}
}
