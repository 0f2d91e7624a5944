using UnityEngine;


using GoogleMobileAds.Api;


public class bannerad1 : MonoBehaviour {
	private BannerView bannerView;


	// Use this for initialization
	void Start () {
	
	// Start runs before the first Update, so bannerView exists before Update calls Show.
	RequestBanner ();
	}
	
	// Update is called once per frame
	void Update () {
		// Called every frame to keep the banner shown.
		bannerView.Show ();
	
	}
	// Removes the native banner when the scene unloads, so a reload doesn't leave one behind.
	void OnDestroy () {
		bannerView.Destroy ();
	}
	private void RequestBanner()
	{
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
		
		// Create a smart banner at the top of the screen.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
		
		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice("YOUR_TEST_DEVICE_ID")
			.AddKeyword("game")
			.Build();
	}
}
