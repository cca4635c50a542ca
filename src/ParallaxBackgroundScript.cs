/*
 * Scrolls the renderer's main texture horizontally while the copter is not stopped, and restores
 * the starting offset when disabled.
 */
using UnityEngine;

public class ParallaxBackgroundScript:MonoBehaviour{


	public float scrollSpeed;
	private Vector2 savedOffset;
	private Renderer sp;


	// Use this for initialization
	void Start ()
	{
		sp=GetComponent<Renderer>();
		savedOffset=sp.sharedMaterial.GetTextureOffset("_MainTex");
	}

	// Update is called once per frame
	void Update ()
	{
		if(!CopterScript.Instance.IsStopCopter){
			// Mathf.Repeat wraps into [0,1): with scrollSpeed 0.1 at time 25 s, 2.5 becomes 0.5.
			float x=Mathf.Repeat(Time.time*scrollSpeed,1);

			Vector2 offset=new Vector2(x,savedOffset.y); 
		

			sp.sharedMaterial.SetTextureOffset("_MainTex",offset);
		}
			
	}

	void OnDisable(){

		// sharedMaterial is shared by every renderer that uses it, so the offset saved in Start is
		// put back here.
		sp.sharedMaterial.SetTextureOffset("_MainTex",savedOffset);
	}
}
