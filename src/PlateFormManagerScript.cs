/*
 * Places pairs of pooled platforms along x, one above and one mirrored below the center, for the
 * selected theme. Start registers the theme prefabs with the pool, measures one platform's width
 * and lays out three pairs. Each later SetNewPlateform call appends one pair at the next x. The
 * theme index is kept in PlayerPrefs and also picks the background color.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlateFormManagerScript : MonoBehaviour {

	private PoolManager poolManager;

	private static PlateFormManagerScript plateformInstance;

	private float plateformWidth;
	public float plateformYpos=2.45f;
	private int NO_OF_PLATEFORMS=3;
	private float plateformXPos;

	public GameObject[] upPlateforms;
	public GameObject[] dowmPlateforms;

	public Image backgroundThem;
	public Color[] backgroundThemeColor;

	private void Awake(){
		plateformInstance=this;
	}


	void Start () {

		poolManager=PoolManager.Instance;
		poolManager.AddGameObjectToPool (upPlateforms, 1);
		poolManager.AddGameObjectToPool (dowmPlateforms, 1);

		// All platforms are spaced by the width of the first up prefab.
		plateformWidth=upPlateforms[0].GetComponent<SpriteRenderer>().bounds.size.x;

		ResetPlateforms();

	}
	
	// Update is called once per frame
	void Update () {
	
	}



	public void ResetPlateforms(){
		plateformXPos=0;

		for(int i=0;i<NO_OF_PLATEFORMS;i++){
			SetNewPlateform();
		}

	}

	public void SetNewPlateform(){

		// The same index selects the up prefab, the down prefab and, in SetCurrentTheme, the
		// color, so all three arrays need an entry for it.
		GameObject upPlateform=poolManager.GetObjectFromPool(upPlateforms[CurrentPlateformIndex]);
		upPlateform.SetActive(true);
		upPlateform.transform.position=new Vector3(plateformXPos,plateformYpos,0);

		GameObject downPlateform=poolManager.GetObjectFromPool(dowmPlateforms[CurrentPlateformIndex]);
		downPlateform.SetActive(true);
		downPlateform.transform.position=new Vector3(plateformXPos,-plateformYpos,0);



		// With width 10, a reset lays pairs at x 0, 10 and 20, and the next call uses 30.
		plateformXPos=plateformXPos+plateformWidth;

	}

	public void SetCurrentTheme(int index){
		backgroundThem.color=backgroundThemeColor[index];
	}
	
	public static PlateFormManagerScript Instance{
		get{ return plateformInstance;}
	}
	public int CurrentPlateformIndex{
		// The key is created with 0 on first read, so a fresh install starts on theme 0.
		get{if(!PlayerPrefs.HasKey("currentPlateformIndex")){
				PlayerPrefs.SetInt("currentPlateformIndex",0);
			}

			return PlayerPrefs.GetInt("currentPlateformIndex");
		}
		set{PlayerPrefs.SetInt("currentPlateformIndex",value);}
	}
}
