/*
 * Holds the shop's unlock table and the selected copter index. Start fills the "games" list with
 * the number of games needed to unlock each copter index, so the list cannot be read before Start
 * runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopManagerScript : MonoBehaviour {
	private static ShopManagerScript shopManagerInstance;

	private Dictionary<string,List<int>> shop=new Dictionary<string,List<int>>();

	void Awake(){
		shopManagerInstance=this;
	}


	// Use this for initialization
	void Start () {

		List<int> games=new List<int> ();
		games.Add (0);
		games.Add (0);
		games.Add (150);
		games.Add (200);
		games.Add (300);

		// Add throws if the key already exists, so this runs once per instance.
		shop.Add ("games",games);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static ShopManagerScript Instance{
		get{ return shopManagerInstance;}
	}

	public Dictionary<string,List<int>> Shop{
		get{ return shop;}
		set{ shop=value;}
	}


	public int CurrentCopter{
		get{if(!PlayerPrefs.HasKey("currentCopterIndex")){
				PlayerPrefs.SetInt("currentCopterIndex",0);
			}

			return PlayerPrefs.GetInt("currentCopterIndex");
		}
		set{
			// Stored in PlayerPrefs and created as 0 on first read.
			PlayerPrefs.SetInt("currentCopterIndex",value);
		}
	}

}
