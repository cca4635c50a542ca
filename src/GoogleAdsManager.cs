/*
 * Runs banner and interstitial ads through the Google Mobile Ads plugin. Start loads an
 * interstitial and begins a 45-second loop that replaces the banner each cycle; a closed
 * interstitial triggers a fresh request, so one is normally loading or ready for ShowInterstitial.
 * The ads switch lives in PlayerPrefs under "noAds_management" (1 on, 0 off, first read writes 1),
 * while isShowAd only gates the banner loop. GameOverPanelScript reads and resets AdCounter
 * against AdDisplayRatio.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class GoogleAdsManager : MonoBehaviour
{

		private static GoogleAdsManager googleAdsManagerInstance;
		BannerView bannerView;
		InterstitialAd interstitial;
		int adCounter;
		/// <summary>
		/// Public, so a value set in the inspector replaces 2.
		/// </summary>
		public int adDisplayRatio = 2;
		bool isShowAd = true;
		void Awake ()
		{
				googleAdsManagerInstance = this;
		}

		// Use this for initialization
		void Start ()
		{
				RequestInterstitial ();
				StartCoroutine (RequestNewBannerInTime (45));
		}

		// Update is called once per frame
		void Update ()
		{
		}

		public void ShowBannerView ()
		{
				// Only re-displays an existing banner; nothing is requested here.
				if (IsEnableAdvertisement) {
						if (bannerView != null) {
								bannerView.Show ();
						}
				}
		}

		public void HideBannerView ()
		{
				if (bannerView != null) {
						bannerView.Hide ();
				}
		}

		public void DestroyBanner ()
		{
				if (bannerView != null) {
						bannerView.Destroy ();
						bannerView = null;
				}
		}

		public void RequestBanner (AdSize adSize, AdPosition adPos)
		{
				if (IsEnableAdvertisement) {
						string unitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT_ID"; 
						// Each call builds a new BannerView and overwrites the field; the banner
						// loop destroys the old one before calling this.
						bannerView = new BannerView (unitId, adSize, adPos);
		 
						// Register for ad events.
						bannerView.AdLoaded += HandleAdLoaded;
						bannerView.AdFailedToLoad += HandleAdFailedToLoad;
						bannerView.AdOpened += HandleAdOpened;
						bannerView.AdClosing += HandleAdClosing;
						bannerView.AdClosed += HandleAdClosed;
						bannerView.AdLeftApplication += HandleAdLeftApplication;
						// Load a banner ad.
						bannerView.LoadAd (createAdRequest ());
						// Show is called right after the load request, without waiting for
						// AdLoaded.
						bannerView.Show ();
				}
		}

		public void RequestInterstitial ()
		{
				if (IsEnableAdvertisement) {
					
						string unitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT_ID"; 
						// A new interstitial is created on every request, including after each
						// close; the old one is destroyed first.
						if (interstitial != null) {
								interstitial.Destroy ();
						}
						interstitial = new InterstitialAd (unitId);
			
						// Register for ad events.
						interstitial.AdLoaded += HandleInterstitialLoaded;
						interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
						interstitial.AdOpened += HandleInterstitialOpened;
						interstitial.AdClosing += HandleInterstitialClosing;
						interstitial.AdClosed += HandleInterstitialClosed;
						interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
			
						// Load an interstitial ad.
						interstitial.LoadAd (createAdRequest ());
				}
		}

		AdRequest createAdRequest ()
		{
				return new AdRequest.Builder ().Build ();
		}

		public void ShowInterstitial ()
		{
				if (IsEnableAdvertisement) {
						// If the ad has not loaded, nothing is shown, and the counter reset by the
						// caller still stands.
						if (interstitial.IsLoaded ()) {
								interstitial.Show ();
						} else {
								print ("Interstitial is not ready yet.");
						}
				}
		}

		public static GoogleAdsManager Instance {
			get {
				return googleAdsManagerInstance;
			}
		}

		public bool IsEnableAdvertisement {
				get {
						if (!PlayerPrefs.HasKey ("noAds_management")) {
								PlayerPrefs.SetInt ("noAds_management", 1);
						}
			
						if (PlayerPrefs.GetInt ("noAds_management") == 1) {
								return true;
						} else {
								return false;
						}
				}
				set {
				
						if (value) {
								PlayerPrefs.SetInt ("noAds_management", 1);
						} else {
								// Turning ads off hides the current banner at once; a loaded
								// interstitial stays, but ShowInterstitial will not show it.
								PlayerPrefs.SetInt ("noAds_management", 0);
								HideBannerView ();
						}
				}
		}

		public int AdDisplayRatio {
				get {
						return adDisplayRatio; 
				}
				set {
						adDisplayRatio = value; 
				}
		}

		public int AdCounter {
				get {
						return adCounter; 
				}
				set {
						adCounter = value; 
				}
		}

		public bool IsShowAd {
				get {
						return isShowAd; 
				}
				set {
						isShowAd = value; 
						// Turning the flag off hides the banner now; the loop destroys it on its
						// next cycle.
						if (!value) {
								HideBannerView ();
						}
				}
		}

		IEnumerator RequestNewBannerInTime (float t)
		{
				while (true) {
						if (isShowAd) {
								DestroyBanner ();
								// Each cycle destroys the old banner, requests a 320x30 one at the
								// bottom and hides it after t - 30 seconds, so with t 45 a banner
								// shows for about 15 seconds of each 45-second cycle.
								RequestBanner (new AdSize (320, 30), AdPosition.Bottom);
								StartCoroutine (HideBannerViewAfterTime (t - 30f));
						} else {
								// With banners off, an existing banner is hidden and destroyed
								// once; after that bannerView is null and the cycle does nothing.
								if (bannerView != null) {
										HideBannerView ();
										DestroyBanner ();
								}
						}
						yield return new WaitForSeconds (t);
				}
		}

		IEnumerator HideBannerViewAfterTime (float t)
		{
				yield return new WaitForSeconds (t);
				HideBannerView ();
		}

		#region Banner callback handlers
		
		public void HandleAdLoaded (object sender, System.EventArgs args)
		{
				print ("HandleAdLoaded event received.");
		}
		
		public void HandleAdFailedToLoad (object sender, AdFailedToLoadEventArgs args)
		{
				print ("HandleFailedToReceiveAd event received with message: "
						+ args.Message);
		}
		
		public void HandleAdOpened (object sender, System.EventArgs args)
		{
				print ("HandleAdOpened event received");
		}
		
		void HandleAdClosing (object sender, System.EventArgs args)
		{
				print ("HandleAdClosing event received");
		}
		
		public void HandleAdClosed (object sender, System.EventArgs args)
		{
				print ("HandleAdClosed event received");
		}
		
		public void HandleAdLeftApplication (object sender, System.EventArgs args)
		{
				print ("HandleAdLeftApplication event received");
		}

		#endregion Banner callback handlers
		#region Interstitial callback handlers

		public void HandleInterstitialLoaded (object sender, System.EventArgs args)
		{
				print ("HandleInterstitialLoaded event received.");
		}

		public void HandleInterstitialFailedToLoad (object sender, AdFailedToLoadEventArgs args)
		{
				print ("HandleInterstitialFailedToLoad event received with message: " + args.Message);
		}

		public void HandleInterstitialOpened (object sender, System.EventArgs args)
		{
				print ("HandleInterstitialOpened event received");
		}

		void HandleInterstitialClosing (object sender, System.EventArgs args)
		{
				print ("HandleInterstitialClosing event received");
		}

		public void HandleInterstitialClosed (object sender, System.EventArgs args)
		{
				// Requesting here keeps a new interstitial loading after each one is closed.
				RequestInterstitial ();
		}

		public void HandleInterstitialLeftApplication (object sender, System.EventArgs args)
		{
				print ("HandleInterstitialLeftApplication event received");
		}

		#endregion Interstitial callback handlers
}
