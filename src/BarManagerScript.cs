/*
 * Lays out pooled obstacle bars in a row along x, each one distance after the previous, at a
 * random height, and drops an apple or a bar-spawning marker between bars at set counts. Start
 * fills the pool, measures the start x and calls Reset, which places the first five bars; later
 * SetNewBars calls continue from lastObstacleX.
 */
using UnityEngine;

public class BarManagerScript : MonoBehaviour
{
		private static BarManagerScript barManagerInstance;
		PoolManager poolManager;
		float lastObstacleX = 0.0f;
		int barIndex = 0;
		float barCounter = 0;
		int appleCounter = 0;
		float resetLastObstacleX;
		public GameObject[] bars;
		public GameObject setNewBarObject;

		float barDistance = 25.0f;
		int BAR_Y_MIN = -6;
		int BAR_Y_MAX = 6;
		float SET_NEW_BAR_AT = 2.0f;
		int SET_NEW_APPLE_AT = 6;
		public GameObject apple;
		void Awake ()
		{
				barManagerInstance = this;
		}

		void Start ()
		{
				poolManager = PoolManager.Instance;
				poolManager.AddGameObjectToPool (bars, 5);
				poolManager.AddGameObjectToPool (setNewBarObject, 3);
				poolManager.AddGameObjectToPool (apple, 5);
				// World x of the screen's right edge plus one bar distance, so the first bar
				// appears just off screen.
				resetLastObstacleX = Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width, 0)).x + barDistance;
				Reset ();
		}
	
		void Update ()
		{
		}

		public void Reset ()
		{
				lastObstacleX = resetLastObstacleX;
				SetNewBars (5, barDistance);
		}

		public void SetNewBars (int noOfBar, float distance)	
		{
				for (int i=0; i<noOfBar; i++) {
						GameObject bar = poolManager.GetObjectFromPool (bars [barIndex]);
						if (bar != null) {
								bar.SetActive (true);
						}
						Vector2 position = bar.transform.position;
						position.x = lastObstacleX;
						// Integer overload of Random.Range, so y is a whole number from -6 to 5;
						// the maximum is excluded.
						position.y = Random.Range (BAR_Y_MIN, BAR_Y_MAX);
						bar.transform.position = position;
						barCounter++;
						appleCounter++;
						// Neither counter is cleared by Reset, so counts carry across calls and
						// runs. Every sixth bar gets an apple half a distance after it: a bar at x
						// 40 with distance 25 puts the apple at 52.5.
						if (appleCounter == SET_NEW_APPLE_AT) {
								appleCounter = 0;
								GameObject appleGameObject = poolManager.GetObjectFromPool (apple);
								appleGameObject.SetActive (true);
								Vector3 appleGameObjectPosition = appleGameObject.transform.position;
								appleGameObjectPosition.x = position.x + distance / 2;
								appleGameObjectPosition.y = Random.Range (BAR_Y_MIN, BAR_Y_MAX);
								appleGameObject.transform.position = appleGameObjectPosition;
						}
						// Every second bar places the marker midway to the next bar.
						if (barCounter == SET_NEW_BAR_AT) {
								barCounter = 0;
								GameObject newBar = poolManager.GetObjectFromPool (setNewBarObject);
								newBar.SetActive (true);
								Vector3 newBarPosition = newBar.transform.position;
								newBarPosition.x = position.x + distance / 2;
								newBar.transform.position = newBarPosition;
						}
						lastObstacleX = position.x + distance;
				}
		}

		public static BarManagerScript Instance {
				get {
						return barManagerInstance;
				}		
		}

		public float BarDistance {
				get {
						return barDistance;
				}
				set {
						barDistance = value;
				}
		}

		public int BarIndex {
				get {
						return barIndex;
				}
				set {
						barIndex = value;
				}
		}
}
