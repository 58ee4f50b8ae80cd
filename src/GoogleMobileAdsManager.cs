using UnityEngine;
using System;
using GoogleMobileAds.Api;

/// <summary>
/// Owns one banner and two interstitials: one general and one for entering the category scene.
/// </summary>
public class GoogleMobileAdsManager : MonoBehaviour {

	BannerView bannerView;
	InterstitialAd interstitial;	// declare interstitial ads
	InterstitialAd interstitial_cat; // declare interstitial ads for category scene entrance

	void onDestroy() {
		
		Debug.Log ("Destroying googleadsmanager");
	}

	// Use this for initialization
	void Start () {
		RequestBanner ();	// Make a requestor for banner ads
		Debug.Log ("Admob___Requesting Banner in googlemobileadsmanaer");
		// ShowBanner must follow RequestBanner, because bannerView is null until it is created.
		ShowBanner ();
		Debug.Log ("Admob___Showing Banner in googlemobileadsmanaer");
	}

	private void RequestBanner()
	{
		// The unit id placeholder must be replaced before the banner can serve ads.
		string banner_id = "YOUR_BANNER_AD_UNIT_ID"; /*BANNER*/
			
		this.bannerView = new BannerView(banner_id, AdSize.SmartBanner, AdPosition.Bottom);

		// Called when an ad request has successfully loaded.
		this.bannerView.AdLoaded += this.HandleAdLoaded;

		// Called when an ad request failed to load.
		this.bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;

		// Called when an ad is clicked.
		this.bannerView.AdOpened += this.HandleAdOpened;

		// Called when the ad is closing.
		this.bannerView.AdClosing += this.HandleAdClosing;

		// Called when the user returned from the app after an ad click.
		this.bannerView.AdClosed += this.HandleAdClosed;

		// Called when the ad click caused the user to leave the application.
		this.bannerView.AdLeftApplication += this.HandleAdLeftApplication;

		// Load the banner with the request.
		this.bannerView.LoadAd(createAdRequest ());
	}
	// Request Interstitial ads
	public void RequestInterstitial()
	{
		// The region flags are checked in order EN, DE, IN; if none is set, the Malay id is used.
		string interstitial_id = "unused";

		if (Global._EN) {		// English
			interstitial_id = "YOUR_INTERSTITIAL_AD_UNIT_ID"; /*FULL SCREEN*/
			
		} else if (Global._DE) {	// Germany
			interstitial_id = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		} else if(Global._IN) {		// Indonesia
			interstitial_id = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		} else {		// Malay
			interstitial_id = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		}

		if (this.interstitial != null) {
			this.interstitial.Destroy ();
		}
		// Each call creates a new InterstitialAd and replaces the field, so every ad is loaded
		// once and needs a fresh request.
		this.interstitial = new InterstitialAd (interstitial_id);
		// Called when an ad request has successfully loaded.
		this.interstitial.AdLoaded += HandleInterstitialLoaded;

		// Called when an ad request failed to load.
		this.interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;

		// Called when an ad is clicked.
		this.interstitial.AdOpened += HandleInterstitialOpened;

		// Called when the ad is closing.
		this.interstitial.AdClosing += HandleInterstitialClosing;

		// Called when the user returned from the app after an ad click.
		this.interstitial.AdClosed += HandleInterstitialClosed;

		// Called when the ad click caused the user to leave the application.
		this.interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

		this.interstitial.LoadAd (createAdRequest ());
	}

	/// <summary>
	/// Mirrors RequestInterstitial and uses the same event handlers.
	/// </summary>
	public void RequestInterstitial_cat () {
		string interstitial_id_cat = "unused";
		if (Global._EN) {		// English
			interstitial_id_cat = "YOUR_CATEGORY_INTERSTITIAL_AD_UNIT_ID";  /*FULL SCREEN*/
			
		} else if (Global._DE) {	// Germany
			interstitial_id_cat = "YOUR_CATEGORY_INTERSTITIAL_AD_UNIT_ID";
		} else if(Global._IN) {		// Indonesia
			interstitial_id_cat = "YOUR_CATEGORY_INTERSTITIAL_AD_UNIT_ID";
		} else {		// Malay
			interstitial_id_cat = "YOUR_CATEGORY_INTERSTITIAL_AD_UNIT_ID";
		}

		this.interstitial_cat = new InterstitialAd (interstitial_id_cat);
		// Called when an ad request has successfully loaded.
		this.interstitial_cat.AdLoaded += HandleInterstitialLoaded;

		// Called when an ad request failed to load.
		this.interstitial_cat.AdFailedToLoad += HandleInterstitialFailedToLoad;

		// Called when an ad is clicked.
		this.interstitial_cat.AdOpened += HandleInterstitialOpened;

		// Called when the ad is closing.
		this.interstitial_cat.AdClosing += HandleInterstitialClosing;

		// Called when the user returned from the app after an ad click.
		this.interstitial_cat.AdClosed += HandleInterstitialClosed;

		// Called when the ad click caused the user to leave the application.
		this.interstitial_cat.AdLeftApplication += HandleInterstitialLeftApplication;

		this.interstitial_cat.LoadAd (createAdRequest ());

	}

	/// <summary>
	/// Throws if RequestInterstitial_cat has not been called yet.
	/// </summary>
	public void DestroyInterstitial_cat() {
		this.interstitial_cat.Destroy ();

	}

	private AdRequest createAdRequest() {
		return new AdRequest.Builder()
			.Build();
	}

	// ===============Show Ads=================

	// Show Interstitial ads
	public void ShowInterstitial()
	{
		// Throws if RequestInterstitial has not been called yet; an ad still loading is skipped
		// instead of shown.
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
		}
			
		else
		{
			MonoBehaviour.print("Interstitial is not ready yet.");
		}
	}

	public void ShowInterstitial_cat() {
		if (interstitial_cat.IsLoaded ()) {
			interstitial_cat.Show ();
			Debug.Log("Show interstitial---the finction in googlemobileadsmanager");
		} else {
			MonoBehaviour.print("Interstitial is not ready yet.");
		}
	}

	// Show banner ads
	public void ShowBanner()
	{
		this.bannerView.Show();
	}

	// Hide banner ads
	public void HideBanner()
	{
		this.bannerView.Hide ();
	}


	// =============Handle events=================
	// Banner events
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLoaded event received.");
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleFailedToReceiveAd event received with message: "
			+ args.Message);
	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdOpened event received");
	}

	void HandleAdClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosing event received");
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLeftApplication event received");
	}

	// Interstitial events
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLoaded event received.");
	}

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: "
			+ args.Message);
	}

	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialOpened event received");
	}

	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosing event received");
	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosed event received");
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLeftApplication event received");
	}
}
