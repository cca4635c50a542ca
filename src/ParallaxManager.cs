/*
 * Lays a list of sprite backgrounds end to end and recycles them in a loop. Start places the first
 * at the camera's x and y with z 0, and each next one so its left edge touches the previous one's
 * right edge. SetNextBackground is called when a background leaves the screen. It moves the front
 * entry just past the last one and rotates it to the end of the list, so list order keeps matching
 * left-to-right order.
 */
using UnityEngine;

public class ParallaxManager:MonoBehaviour{

	private SpriteRenderer spriteRenderer;
	private static ParallaxManager parallaxManagerInstance;

	public System.Collections.Generic.List<GameObject> parallaxBackground;

	private void Awake(){
		parallaxManagerInstance=this;
	}

	// Use this for initialization
	void Start () {
		InitializeBackgrounds();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void InitializeBackgrounds(){

		float nextImagePosition=0;

		float extentsX=0;
		float prevExtentsX=0;

		for(int i=0;i<parallaxBackground.Count;i++){

			// spriteRenderer is reused as a scratch field for each element.
			spriteRenderer=parallaxBackground[i].GetComponent<SpriteRenderer>();
			extentsX=spriteRenderer.bounds.extents.x;

			if(i==0){

				Vector3 newPos=Camera.main.transform.position;
				newPos.z=0;

				parallaxBackground[i].transform.position=newPos;

			}else{

				// Centers are spaced by the sum of half-widths: extents 5 and 4 with the previous
				// sprite at x 0 give x 9.
				nextImagePosition=
					parallaxBackground[i-1].transform.position.x+prevExtentsX+extentsX;

				Vector3 newPos=parallaxBackground[i].transform.position;
				newPos.x=nextImagePosition;

				parallaxBackground[i].transform.position=newPos;
			}
						
			prevExtentsX=extentsX;


		}
	}

	public void SetNextBackground(){

		float nextImagePosition=0;

		float extentX=0;

		float extentXNow=0;
		float currBackPositionX=0;

		GameObject currBackgr=null;
		GameObject lastBackground=null;

		if(parallaxBackground!=null&&parallaxBackground.Count>0){
			
			currBackgr=parallaxBackground[0];
			lastBackground=parallaxBackground[parallaxBackground.Count-1];

			if(currBackgr!=null && lastBackground!=null){

				currBackPositionX=lastBackground.transform.position.x;

				extentXNow=lastBackground.GetComponent<SpriteRenderer>().bounds.extents.x;
				extentX=currBackgr.GetComponent<SpriteRenderer>().bounds.extents.x;

				// Example: the last sprite at x 20 with extent 5 and a front extent of 5 move the
				// front sprite to x 30.
				nextImagePosition=currBackPositionX+extentXNow+extentX;

				Vector3 newPos=currBackgr.transform.position;
				newPos.x=nextImagePosition;
				currBackgr.transform.position=newPos;

				// Rotating the list keeps index 0 as the leftmost background for the next call.
				parallaxBackground.RemoveAt(0);

				parallaxBackground.Add(currBackgr);

			}
		}


	}

	public static ParallaxManager GetParallaxManagerInstance{
		get{
			return parallaxManagerInstance;
		}
	}
}
