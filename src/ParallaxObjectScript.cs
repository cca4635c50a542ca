using UnityEngine;

public class ParallaxObjectScript:MonoBehaviour{

	private float endPosition;
	private Camera mainCamera;
	
	// Use this for initialization
	void Start ()
	{
	
		endPosition=gameObject.transform.position.x+GetComponent<SpriteRenderer>().bounds.extents.x;

		mainCamera=Camera.main;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Called once no camera renders this sprite, which in the editor includes the scene view. The
	/// manager's first image is the one recycled.
	/// </summary>
	void OnBecameInvisible(){
		
		Debug.Log ("Set Next Image");
		ParallaxManager.GetParallaxManagerInstance.SetNextBackground ();
	}
}
