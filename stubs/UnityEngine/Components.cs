// Stand-in for the Unity engine: the physics, view, animation, particle and audio components that
// the game's scripts use. Plain replacements; the frame loop in Engine.cs moves and tests them.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode2D
	{
		Force
	}

	/// <summary>
	/// Mass 1. Gravity and the forces given since the last frame are added to the velocity each
	/// frame, unless the body is kinematic.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		public Vector2 velocity;
		public bool isKinematic;
		public bool fixedAngle;
		internal Vector2 force;

		public void AddForce (Vector2 force, ForceMode2D mode)
		{
				this.force = this.force + force;
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);

		internal Vector2 Center {
				get { return (Vector2)transform.position + offset; }
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Sprite : Object
	{
		public Vector2 size;
	}

	public class Material
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public Vector2 GetTextureOffset (string name)
		{
				Vector2 offset;
				offsets.TryGetValue (name, out offset);
				return offset;
		}

		public void SetTextureOffset (string name, Vector2 offset)
		{
				offsets [name] = offset;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material ();
	}

	/// <summary>
	/// Its bounds are the sprite's size centred on its object.
	/// </summary>
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		internal bool visible;

		public Bounds bounds {
				get { return new Bounds (transform.position, sprite == null ? new Vector2 (0, 0) : sprite.size); }
		}
	}

	/// <summary>
	/// Orthographic: the view is orthographicSize high each way from its position, and that times
	/// Screen.width / Screen.height wide.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main {
				get {
						foreach (GameObject gameObject in Engine.objects) {
								if (gameObject.activeInHierarchy && gameObject.CompareTag ("MainCamera")) {
										return gameObject.GetComponent<Camera> ();
								}
						}
						return null;
				}
		}

		internal Vector2 ViewSize {
				get { return new Vector2 (orthographicSize * 2 * Screen.width / Screen.height, orthographicSize * 2); }
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
				Vector3 center = transform.position;
				return new Vector3 (center.x + (position.x / Screen.width - 0.5f) * ViewSize.x, center.y + (position.y / Screen.height - 0.5f) * ViewSize.y, center.z + position.z);
		}
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
				bools [name] = value;
		}

		public bool GetBool (string name)
		{
				bool value;
				bools.TryGetValue (name, out value);
				return value;
		}

		public void SetTrigger (string name)
		{
		}
	}

	public class ParticleSystem : Component
	{
		bool stopped = true;

		public bool isStopped {
				get { return stopped; }
		}

		public void Play ()
		{
				stopped = false;
		}

		public void Stop ()
		{
				stopped = true;
		}
	}

	public class AudioClip : Object
	{
	}

	/// <summary>
	/// Writes a console line for each Play, PlayOneShot, Pause, UnPause and Stop, naming the clip.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;

		void Say (string what, AudioClip clip)
		{
				Debug.Log ("audio: " + what + " " + (clip == null ? "nothing" : clip.name));
		}

		public void Play ()
		{
				Say (loop ? "loop" : "play", clip);
		}

		public void PlayOneShot (AudioClip clip, float volume)
		{
				Say ("play", clip);
		}

		public void Pause ()
		{
				Say ("pause", clip);
		}

		public void UnPause ()
		{
				Say ("unpause", clip);
		}

		public void Stop ()
		{
				Say ("stop", clip);
		}
	}
}
