// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): ads that load at once and write
// what they show to the console. No network; a plain replacement.
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class AdSize
	{
		public AdSize (int width, int height)
		{
		}
	}

	public enum AdPosition
	{
		Bottom
	}

	public class AdRequest
	{
		public class Builder
		{
				public AdRequest Build ()
				{
						return new AdRequest ();
				}
		}
	}

	public class Ad
	{
		// The stand-in's ads always load and never leave the app, so two of the events are never raised.
#pragma warning disable CS0067
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
#pragma warning restore CS0067
		protected bool loaded;

		public void LoadAd (AdRequest request)
		{
				loaded = true;
				Raise (AdLoaded);
		}

		protected void Raise (EventHandler<EventArgs> handler)
		{
				if (handler != null) {
						handler (this, EventArgs.Empty);
				}
		}

		/// <summary>
		/// The stand-in's interstitial is dismissed as soon as it is shown.
		/// </summary>
		protected void ShowAndClose ()
		{
				Raise (AdOpened);
				Raise (AdClosing);
				Raise (AdClosed);
		}
	}

	public class BannerView : Ad
	{
		public BannerView (string unitId, AdSize size, AdPosition position)
		{
		}

		public void Show ()
		{
				Console.WriteLine ("banner shown");
		}

		public void Hide ()
		{
				Console.WriteLine ("banner hidden");
		}

		public void Destroy ()
		{
				Console.WriteLine ("banner destroyed");
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd (string unitId)
		{
		}

		public bool IsLoaded ()
		{
				return loaded;
		}

		public void Show ()
		{
				if (loaded) {
						Console.WriteLine ("interstitial shown");
						ShowAndClose ();
				}
		}

		public void Destroy ()
		{
				Console.WriteLine ("interstitial destroyed");
		}
	}
}
