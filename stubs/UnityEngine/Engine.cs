// Stand-in for the Unity engine: the frame loop that the host drives (lifecycle, coroutines,
// physics, visibility), with Time, Input and WaitForSeconds. A plain replacement, not the engine.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
				public IEnumerator steps;
				public int frame;
				public double until;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		static bool playing;
		static int frame;
		static double clock;
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();

		/// <summary>
		/// Forgets the scene, so that a new one can be built.
		/// </summary>
		public static void Clear ()
		{
				objects.Clear ();
				touching.Clear ();
				playing = false;
				frame = 0;
				clock = 0;
				Time.time = Time.deltaTime = 0;
				Time.timeScale = 1;
				Input.finger = false;
				Input.Next ();
				Social.Active = null;
		}

		/// <summary>
		/// Starts the scene: Awake then OnEnable for every active behaviour, before any Start.
		/// </summary>
		public static void Play ()
		{
				playing = true;
				foreach (GameObject gameObject in objects.ToArray ()) {
						if (gameObject.activeInHierarchy) {
								Activated (gameObject, true);
						}
				}
		}

		/// <summary>
		/// Runs one frame of 1/60 s: Start, physics, Update, coroutines, then visibility.
		/// </summary>
		public static void Frame ()
		{
				frame++;
				// Each frame is a fixed 1/60 s times timeScale here, unlike Unity, where deltaTime
				// follows the real time the frame took.
				Time.deltaTime = Time.timeScale / 60f;
				clock += Time.timeScale / 60.0;
				Time.time = (float)clock;
				Input.Next ();
				List<MonoBehaviour> live = Behaviours ();
				foreach (MonoBehaviour behaviour in live) {
						if (!behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
								behaviour.started = true;
								Send (behaviour, "Start");
						}
				}
				// Physics runs once per frame here, just before Update, and FixedUpdate is never
				// sent, unlike Unity, which steps physics at its own fixed interval.
				Physics ();
				foreach (MonoBehaviour behaviour in live) {
						if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
								Send (behaviour, "Update");
						}
				}
				foreach (MonoBehaviour behaviour in Behaviours ()) {
						foreach (Routine routine in behaviour.routines.ToArray ()) {
								if (routine.frame < frame && clock >= routine.until - 1e-6 && behaviour.routines.Remove (routine)) {
										Step (behaviour, routine.steps);
								}
						}
				}
				Visibility ();
		}

		static List<MonoBehaviour> Behaviours ()
		{
				List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
				foreach (GameObject gameObject in objects.ToArray ()) {
						if (gameObject.activeInHierarchy) {
								behaviours.AddRange (gameObject.GetComponents<MonoBehaviour> ());
						}
				}
				return behaviours;
		}

		static List<T> Live<T> () where T : Component
		{
				List<T> found = new List<T> ();
				foreach (GameObject gameObject in objects.ToArray ()) {
						if (gameObject.activeInHierarchy) {
								found.AddRange (gameObject.GetComponents<T> ());
						}
				}
				return found;
		}

		internal static void Activated (GameObject gameObject, bool active)
		{
				if (!playing) {
						return;
				}
				foreach (SpriteRenderer renderer in gameObject.GetComponents<SpriteRenderer> ()) {
						renderer.visible = false;
				}
				foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour> ()) {
						if (active) {
								if (!behaviour.awoken) {
										behaviour.awoken = true;
										Send (behaviour, "Awake");
								}
								if (behaviour.enabled) {
										Send (behaviour, "OnEnable");
								}
						} else {
								behaviour.routines.Clear ();
								if (behaviour.enabled) {
										Send (behaviour, "OnDisable");
								}
						}
				}
		}

		internal static void Step (MonoBehaviour behaviour, IEnumerator steps)
		{
				if (steps.MoveNext () && behaviour.gameObject.activeInHierarchy) {
						WaitForSeconds wait = steps.Current as WaitForSeconds;
						// Anything yielded other than a WaitForSeconds resumes the next frame
						// here, unlike Unity, where yielding another coroutine waits for it to
						// finish.
						behaviour.routines.Add (new Routine { steps = steps, frame = frame, until = wait == null ? 0 : clock + wait.seconds });
				}
		}

		/// <summary>
		/// Calls the behaviour's method of that name, private ones too, when it has one.
		/// </summary>
		internal static void Send (MonoBehaviour behaviour, string method, params object[] args)
		{
				MethodInfo info = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (info != null) {
						info.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, info.GetParameters ().Length == 0 ? null : args, null);
				}
		}

		static void SendAll (GameObject gameObject, string method, params object[] args)
		{
				foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour> ()) {
						Send (behaviour, method, args);
				}
		}

		internal static bool Overlap (Vector2 center, Vector2 size, Vector2 otherCenter, Vector2 otherSize)
		{
				return System.Math.Abs (center.x - otherCenter.x) * 2 < size.x + otherSize.x && System.Math.Abs (center.y - otherCenter.y) * 2 < size.y + otherSize.y;
		}

		/// <summary>
		/// Moves the bodies, then tells the objects of each two boxes that begin to overlap. No
		/// collision response.
		/// </summary>
		static void Physics ()
		{
				foreach (Rigidbody2D body in Live<Rigidbody2D> ()) {
						if (!body.isKinematic) {
								body.velocity = body.velocity + (new Vector2 (0, -9.81f * body.gravityScale) + body.force) * Time.deltaTime;
								body.transform.position = body.transform.position + (Vector3)(body.velocity * Time.deltaTime);
						}
						body.force = new Vector2 (0, 0);
				}
				List<BoxCollider2D> boxes = Live<BoxCollider2D> ().FindAll (box => box.enabled);
				HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
				for (int i = 0; i < boxes.Count; i++) {
						for (int j = i + 1; j < boxes.Count; j++) {
								BoxCollider2D a = boxes [i], b = boxes [j];
								// Boxes are tested axis-aligned here, ignoring rotation, unlike
								// Unity's BoxCollider2D.
								if ((a.GetComponent<Rigidbody2D> () != null || b.GetComponent<Rigidbody2D> () != null) && a.gameObject != b.gameObject
										&& Overlap (a.Center, a.size, b.Center, b.size)) {
										now.Add ((a, b));
								}
						}
				}
				foreach ((BoxCollider2D a, BoxCollider2D b) in now) {
						if (touching.Contains ((a, b)) || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) {
								continue;
						}
						// Only the Enter messages are sent here; Unity also sends Stay and Exit.
						if (a.isTrigger || b.isTrigger) {
								SendAll (a.gameObject, "OnTriggerEnter2D", b);
								SendAll (b.gameObject, "OnTriggerEnter2D", a);
						} else {
								SendAll (a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
								SendAll (b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
						}
				}
				touching = now;
		}

		/// <summary>
		/// A sprite that was in the main camera's view and no longer is sends OnBecameInvisible.
		/// </summary>
		static void Visibility ()
		{
				Camera camera = Camera.main;
				if (camera == null) {
						return;
				}
				foreach (SpriteRenderer renderer in Live<SpriteRenderer> ()) {
						bool inView = Overlap (renderer.bounds.center, renderer.bounds.size, camera.transform.position, camera.ViewSize);
						if (renderer.visible && !inView) {
								renderer.visible = false;
								SendAll (renderer.gameObject, "OnBecameInvisible");
						} else if (inView) {
								renderer.visible = true;
						}
				}
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	/// <summary>
	/// The host sets finger; Down and Up hold for the one frame in which it changed.
	/// </summary>
	public static class Input
	{
		public static bool finger;
		static bool was, down, up;

		internal static void Next ()
		{
				down = finger && !was;
				up = !finger && was;
				was = finger;
		}

		/// <summary>
		/// The button number is ignored here, so every mouse button reads as the one finger; Unity
		/// tells them apart.
		/// </summary>
		public static bool GetMouseButtonDown (int button)
		{
				return down;
		}

		public static bool GetMouseButtonUp (int button)
		{
				return up;
		}

		public static bool GetMouseButton (int button)
		{
				return was;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
				this.seconds = seconds;
		}
	}
}
