/*
 * Returns a bar to the pool once no camera renders it any more.
 */
using UnityEngine;

public class BarScript : MonoBehaviour
{
		void Start ()
		{
		}

		void Update ()
		{
		}

		void OnBecameInvisible ()
		{
				PoolManager.Instance.ReCycleGameObject (this.gameObject);
		}
}
