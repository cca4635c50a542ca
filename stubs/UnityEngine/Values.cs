// Stand-in for the Unity engine: vectors, colours, bounds and the small static helpers the game
// calls (Mathf, Random, Debug, Application, Screen, PlayerPrefs, Network). Plain replacements.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
				this.x = x;
				this.y = y;
		}

		public float magnitude {
				get { return (float)System.Math.Sqrt (x * x + y * y); }
		}

		public static Vector2 operator + (Vector2 a, Vector2 b)
		{
				return new Vector2 (a.x + b.x, a.y + b.y);
		}

		public static Vector2 operator * (Vector2 a, float d)
		{
				return new Vector2 (a.x * d, a.y * d);
		}

		public static implicit operator Vector2 (Vector3 v)
		{
				return new Vector2 (v.x, v.y);
		}

		public static implicit operator Vector3 (Vector2 v)
		{
				return new Vector3 (v.x, v.y, 0);
		}

		public override string ToString ()
		{
				return "(" + x.ToString ("0.00", System.Globalization.CultureInfo.InvariantCulture) + ", " + y.ToString ("0.00", System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
				this.x = x;
				this.y = y;
				this.z = z;
		}

		public static Vector3 up {
				get { return new Vector3 (0, 1, 0); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
				return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
				return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity {
				get { return new Quaternion (); }
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1)
		{
				this.r = r;
				this.g = g;
				this.b = b;
				this.a = a;
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size)
		{
				this.center = center;
				this.size = size;
		}

		public Vector3 extents {
				get { return new Vector3 (size.x / 2, size.y / 2, size.z / 2); }
		}
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t)
		{
				return a + (b - a) * System.Math.Clamp (t, 0, 1);
		}

		public static float Repeat (float t, float length)
		{
				return t - (float)System.Math.Floor (t / length) * length;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		/// <summary>
		/// The max is exclusive.
		/// </summary>
		public static int Range (int min, int max)
		{
				return random.Next (min, max);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
				System.Console.WriteLine (message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// Only stored in this stub. In Unity, setting it also caps the frame rate.
		/// </summary>
		public static int targetFrameRate;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 in this stub, unlike Unity, which reports the real window size. The
		/// tests' 10 * 1280f / 720 and their "1280x720 screen" messages assume these values.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	/// <summary>
	/// Kept as key=value lines in playerprefs.txt in the working folder: read on first use,
	/// written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FILE = "playerprefs.txt";
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs {
				get {
						if (prefs == null) {
								prefs = new Dictionary<string, int> ();
								if (File.Exists (FILE)) {
										foreach (string line in File.ReadAllLines (FILE)) {
												string[] pair = line.Split ('=');
												prefs [pair [0]] = int.Parse (pair [1]);
										}
								}
						}
						return prefs;
				}
		}

		public static bool HasKey (string key)
		{
				return Prefs.ContainsKey (key);
		}

		public static int GetInt (string key)
		{
				int value;
				Prefs.TryGetValue (key, out value);
				return value;
		}

		public static void SetInt (string key, int value)
		{
				Prefs [key] = value;
		}

		public static void DeleteAll ()
		{
				Prefs.Clear ();
		}

		/// <summary>
		/// Nothing reaches the file unless Save is called, unlike Unity, which also writes the
		/// prefs out when the application quits.
		/// </summary>
		public static void Save ()
		{
				List<string> lines = new List<string> ();
				foreach (KeyValuePair<string, int> pair in Prefs) {
						lines.Add (pair.Key + "=" + pair.Value);
				}
				File.WriteAllLines (FILE, lines);
		}
	}

	public static class Network
	{
		public static NetworkPlayer player {
				get { return new NetworkPlayer (); }
		}
	}

	public struct NetworkPlayer
	{
		/// <summary>
		/// This machine's IPv4 address, or 0.0.0.0 when it has none but loopback.
		/// </summary>
		public string ipAddress {
				get {
						foreach (NetworkInterface card in NetworkInterface.GetAllNetworkInterfaces ()) {
								foreach (UnicastIPAddressInformation address in card.GetIPProperties ().UnicastAddresses) {
										if (address.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback (address.Address)) {
												return address.Address.ToString ();
										}
								}
						}
						return "0.0.0.0";
				}
		}
	}
}
