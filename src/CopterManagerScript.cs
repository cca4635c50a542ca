/*
 * Puts the selected skin on the player by indexing copterSprite with the shop's CurrentCopter, in
 * Start and whenever SetCurrentCopter is called; the array needs an entry for each index the shop
 * can return.
 */
using UnityEngine;

public class CopterManagerScript : MonoBehaviour
{
		private static CopterManagerScript copterManagerInstance;
		public GameObject copter;
		public Sprite[] copterSprite;
		// Use this for initialization
		void Awake ()
		{
				copterManagerInstance = this;
		}

		void Start ()
		{
				SetCurrentCopter ();
		}

		// Update is called once per frame
		void Update ()
		{
	
		}

		public void SetCurrentCopter ()
		{
				copter.GetComponent<SpriteRenderer> ().sprite = copterSprite [ShopManagerScript.Instance.CurrentCopter];
		}


		public  static CopterManagerScript Instance {
				get {
						return copterManagerInstance; 
				}
		}


}
