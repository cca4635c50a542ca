using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps inactive copies of each prefab. A copy is in use while it is active; recycling
/// deactivates it so the next request can hand it out again.
/// </summary>
public class PoolManager : MonoBehaviour
{
		private static PoolManager poolManagerInstance;
		private Dictionary<GameObject, List<GameObject>> pool = new Dictionary<GameObject, List<GameObject>> ();

		void Awake ()
		{
				poolManagerInstance = this;
		}

		public void AddGameObjectToPool (GameObject prefab, int count)
		{
				if (!pool.ContainsKey (prefab)) {
						pool.Add (prefab, new List<GameObject> ());
				}
				for (int i = 0; i < count; i++) {
						GameObject copy = Instantiate (prefab);
						copy.SetActive (false);
						pool [prefab].Add (copy);
				}
		}

		public void AddGameObjectToPool (GameObject[] prefabs, int count)
		{
				for (int i = 0; i < prefabs.Length; i++) {
						AddGameObjectToPool (prefabs [i], count);
				}
		}

		/// <summary>
		/// Returns an inactive copy for the caller to activate. When every copy is in use, one more
		/// is made and kept.
		/// </summary>
		public GameObject GetObjectFromPool (GameObject prefab)
		{
				foreach (GameObject copy in pool [prefab]) {
						if (!copy.activeSelf) {
								return copy;
						}
				}
				AddGameObjectToPool (prefab, 1);
				return pool [prefab] [pool [prefab].Count - 1];
		}

		public void ReCycleGameObject (GameObject copy)
		{
				copy.SetActive (false);
		}

		public void RecycleAllGameObject ()
		{
				foreach (List<GameObject> copies in pool.Values) {
						foreach (GameObject copy in copies) {
								copy.SetActive (false);
						}
				}
		}

		public static PoolManager Instance {
				get {
						return poolManagerInstance;
				}
		}
}
