/*
 * Keeps one ad object alive across scene loads and switches it between a bottom smart banner and
 * an interstitial, driven by the static displayInterstitial flag that other scripts set. Each
 * frame Update destroys whichever ad kind is not wanted and requests the other, so only one kind
 * exists at a time. A requested interstitial is shown as soon as it reports loaded. While a banner
 * exists it is shown when dest_spidey.isGameOver() becomes true and hidden when it becomes false.
 * The event handlers only print each ad event to the console.
 */
using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class AdsScript : MonoBehaviour {

	/// <summary>
	/// Null while interstitial mode is active; Update tells which ad mode is set up from whether
	/// bannerView and interstitial are null.
	/// </summary>
	private BannerView bannerView;
	
	private InterstitialAd interstitial;
	/// <summary>
	/// Static so any script can set it without a reference: true switches to the interstitial,
	/// false goes back to the banner.
	/// </summary>
	public static bool displayInterstitial = false;
	/// <summary>
	/// True from the moment an interstitial is requested until it has been shown, so each request
	/// shows its interstitial only once.
	/// </summary>
	bool showInterstitial = false;
	
	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
		if (bannerView == null) {
			RequestBanner();
		}
	}

	/// <summary>
	/// The show and hide flags arm the next Show or Hide call; each call disarms itself and arms
	/// the other, so the banner changes once per change of game state.
	/// </summary>
	private bool show;
	private bool hide;

	void Start () {
		show = true;
		hide = true;
	}
	
	void Update () {
		if (displayInterstitial) {
			if (interstitial == null) {
				// The banner is destroyed before the interstitial is requested, so the two ad
				// kinds never coexist.
				bannerView.Destroy ();
				bannerView = null;
				RequestInterstitial ();
				showInterstitial = true;
			}
			
			// IsLoaded is polled every frame; until it returns true nothing is shown and
			// showInterstitial stays true.
			if (showInterstitial && interstitial.IsLoaded ()) {
				interstitial.Show ();
				showInterstitial = false;
			}
		} else {
			// Leaving interstitial mode destroys the interstitial and requests a fresh banner,
			// which starts hidden.
			if (interstitial != null) {
				interstitial.Destroy ();
				interstitial = null;
				RequestBanner ();
			}
		}
		if (bannerView != null) {
			// Example: the game ends while show is true, so Show runs once and sets show false and
			// hide true; later frames do nothing until the game is no longer over.
			if (dest_spidey.isGameOver () && show) {
				bannerView.Show();
				show = false;
				hide = true;
			} else if (!dest_spidey.isGameOver () && hide) {
				bannerView.Hide();
				hide = false;
				show = true;
			}
		}
	}
	
	private void RequestBanner()
	{
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";

		// Create a smart banner at the bottom of the screen.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		
		// Register for ad events.
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		
		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
		// The banner starts hidden and appears only once the game is over, so show is set again.
		bannerView.Hide ();
		show = true;
	}
	
	#region Banner callback handlers
	
	/// <summary>
	/// The banner handlers only log and change no ad state.
	/// </summary>
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	
	#endregion

	/// <summary>
	/// Only creates the interstitial and starts loading it; Update decides when to show it.
	/// </summary>
	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd (adUnitId);
		
		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
		

}
	
#region Interstitial callback handlers
	
	/// <summary>
	/// Closing the interstitial does not bring the banner back; that happens only when
	/// displayInterstitial turns false.
	/// </summary>
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
	
	#endregion
	
	/// <summary>
	/// Every load, banner or interstitial, uses a fresh default request with no extra options.
	/// </summary>
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.Build();
	}
}
