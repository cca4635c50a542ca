// Stand-in for the Unity engine: objects, components and behaviours. A plain replacement that lets
// the game's scripts run here; it is not the engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies an object with its components, field by field, and its children. The copy is not
		/// started.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object
		{
				// Field references are copied as they are and still point at the original's
				// objects, unlike Unity, which points references inside the copied hierarchy at
				// the copy. An active copy also gets no Awake until it is deactivated and
				// activated again, while Unity awakens it at once.
				return (T)original.Copy ();
		}

		internal virtual Object Copy ()
		{
				return (Object)MemberwiseClone ();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool active = true;

		public GameObject (string name)
		{
				this.name = name;
				transform = AddComponent<Transform> ();
				Engine.objects.Add (this);
		}

		public GameObject gameObject {
				get { return this; }
		}

		public bool activeSelf {
				get { return active; }
		}

		public bool activeInHierarchy {
				get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool CompareTag (string tag)
		{
				return this.tag == tag;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
				return Engine.objects.FindAll (gameObject => gameObject.activeInHierarchy && gameObject.CompareTag (tag)).ToArray ();
		}

		public void SetActive (bool value)
		{
				if (active == value) {
						return;
				}
				List<GameObject> tree = new List<GameObject> ();
				Tree (tree);
				List<bool> before = tree.ConvertAll (g => g.activeInHierarchy);
				active = value;
				for (int i = 0; i < tree.Count; i++) {
						if (before [i] != tree [i].activeInHierarchy) {
								Engine.Activated (tree [i], !before [i]);
						}
				}
		}

		internal void Tree (List<GameObject> tree)
		{
				tree.Add (this);
				foreach (Transform child in transform.children) {
						child.gameObject.Tree (tree);
				}
		}

		public T AddComponent<T> () where T : Component, new()
		{
				T component = new T ();
				component.gameObject = this;
				components.Add (component);
				return component;
		}

		public T GetComponent<T> ()
		{
				foreach (Component component in components) {
						if (component is T) {
								return (T)(object)component;
						}
				}
				return default(T);
		}

		public T[] GetComponents<T> ()
		{
				List<T> found = new List<T> ();
				foreach (Component component in components) {
						if (component is T) {
								found.Add ((T)(object)component);
						}
				}
				return found.ToArray ();
		}

		public T GetComponentInChildren<T> ()
		{
				List<GameObject> tree = new List<GameObject> ();
				Tree (tree);
				foreach (GameObject gameObject in tree) {
						T component = gameObject.GetComponent<T> ();
						if (component != null) {
								return component;
						}
				}
				return default(T);
		}

		internal override Object Copy ()
		{
				GameObject copy = new GameObject (name + "(Clone)");
				copy.tag = tag;
				copy.active = active;
				copy.components.Clear ();
				foreach (Component component in components) {
						Component clone = component.Clone (copy);
						copy.components.Add (clone);
						if (clone is Transform) {
								copy.transform = (Transform)clone;
						}
				}
				copy.transform.parentTransform = null;
				copy.transform.children = new List<Transform> ();
				foreach (Transform child in transform.children) {
						((GameObject)child.gameObject.Copy ()).transform.parent = copy.transform;
				}
				return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
				get { return gameObject.transform; }
		}

		public bool CompareTag (string tag)
		{
				return gameObject.CompareTag (tag);
		}

		public T GetComponent<T> ()
		{
				return gameObject.GetComponent<T> ();
		}

		public T[] GetComponents<T> ()
		{
				return gameObject.GetComponents<T> ();
		}

		public T GetComponentInChildren<T> ()
		{
				return gameObject.GetComponentInChildren<T> ();
		}

		internal virtual Component Clone (GameObject owner)
		{
				Component clone = (Component)MemberwiseClone ();
				clone.gameObject = owner;
				return clone;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Engine.Routine> routines = new List<Engine.Routine> ();

		/// <summary>
		/// Runs the routine at once up to its first yield; the frame loop resumes it.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
				Engine.Step (this, routine);
		}

		public static void print (object message)
		{
				Debug.Log (message);
		}

		internal override Component Clone (GameObject owner)
		{
				MonoBehaviour clone = (MonoBehaviour)base.Clone (owner);
				clone.awoken = clone.started = false;
				clone.routines = new List<Engine.Routine> ();
				return clone;
		}
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent {
				get { return parentTransform; }
				// A null parent is not accepted here, and the old parent keeps the child in its
				// list, unlike Unity, where null detaches the child and reparenting moves it.
				set {
						parentTransform = value;
						value.children.Add (this);
				}
		}

		/// <summary>
		/// A child follows its parent: its position is kept relative to the parent's.
		/// </summary>
		public Vector3 position {
				// Parent rotation and scale are ignored here, unlike Unity.
				get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
				set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 up {
				get { return Vector3.up; }
		}
	}
}
