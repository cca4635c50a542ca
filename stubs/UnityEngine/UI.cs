// Stand-in for the Unity engine's UI (UnityEngine.UI) and social (UnityEngine.SocialPlatforms)
// parts that the game's scripts use. Plain replacements.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public Color color = new Color (1, 1, 1);
		public Sprite sprite;
	}

	public class Button : Component
	{
		public Image image {
				get { return GetComponent<Image> (); }
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }

		void ReportScore (long score, string board, Action<bool> callback);

		void ShowLeaderboardUI ();
	}
}

namespace UnityEngine
{
	/// <summary>
	/// Passes the calls to the active platform. With none, sign-in and reports call back false.
	/// </summary>
	public static class Social
	{
		class NoUser : ILocalUser
		{
				public void Authenticate (Action<bool> callback)
				{
						callback (false);
				}
		}

		public static ISocialPlatform Active;

		public static ILocalUser localUser {
				get { return Active == null ? new NoUser () : Active.localUser; }
		}

		public static void ReportScore (long score, string board, Action<bool> callback)
		{
				if (Active == null) {
						callback (false);
				} else {
						Active.ReportScore (score, board, callback);
				}
		}

		public static void ShowLeaderboardUI ()
		{
				if (Active != null) {
						Active.ShowLeaderboardUI ();
				}
		}
	}
}
