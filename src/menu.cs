/*
 * Runs the main menu: Start loads an interstitial ad, Start_Game swaps the play and exit objects
 * for the wait object and starts loading scene s0 after three seconds, and Exit shows the
 * interstitial, then quits. The loadScene flag stops repeated Start_Game calls from starting a
 * second load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class menu : MonoBehaviour {
private BannerView bannerView;
	private InterstitialAd interstitial;

	/// <summary>
	/// Set while a load coroutine started by Start_Game runs; cleared when loading finishes.
	/// </summary>
	private bool loadScene = false;
	public GameObject play;
	public GameObject exit;
	public GameObject wait;
	private bool logo= true;
	[SerializeField] private Text loadingText;

	// Use this for initialization
	void Start () {
		RequestInterstitial ();
	
	}
	public void Start_Game()
	{
		if (!loadScene)
		{
		
		loadScene = true;
	StartCoroutine (LoadNewScene());
		}
		if (loadScene){
			play.SetActive (false);
			exit.SetActive (false);
			wait.SetActive (true);

		


		}
	}
	public void Exit()
	{
		interstitial.Show ();
		Application.Quit ();
	}
	public void LoadScene ()
	{
		loadingText.text="Loading...";
		StartCoroutine (LoadNewScene());
		
	}

	
	public IEnumerator LoadNewScene ()
	{
		yield return new WaitForSeconds (3);
		AsyncOperation async = SceneManager.LoadSceneAsync("s0");
		// Holds activation back, so progress stops at 0.9 until activation is allowed.
		async.allowSceneActivation = false;

		while(!async.isDone){

			// Rescales so 0.9 reads as 100 percent; for example, 0.45 gives 50.
			float progress = Mathf.Clamp01(async.progress / 0.9f);
			Debug.Log("Loading progress: " + (progress * 100) + "%");
			if (async.progress == 0.9f)
			{
				async.allowSceneActivation = true;
			}
			yield return null;
		}
		loadScene = false;
	}
	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		
		// Create an interstitial.
		interstitial = new InterstitialAd(adUnitId);

		
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}
	
	// Returns an ad request with custom ad targeting.
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice("YOUR_TEST_DEVICE_ID")
			.AddKeyword("game")
			.Build();
	}
}
