/*
 * Plays an intro, then shows the menu: ShowIntro activates logo_pd, then present two seconds later
 * and game_name one second after that, then starts ShowMenu. ShowMenu waits three more seconds,
 * hides ads, logo_pd, present, game_name and fps, shows card, logo2, play, exit and warn, and
 * shows the interstitial requested in Start.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class scrpt : MonoBehaviour {

	public GameObject play;
	public GameObject exit;
	public GameObject logo_pd;
	public GameObject present;
	public GameObject game_name;
	public GameObject ads;
	public GameObject fps;
	public GameObject card;
	public GameObject logo2;
	public GameObject warn;
	
	private InterstitialAd interstitial;
	// Use this for initialization
	void Start () {

		// Loading starts before the intro, so the ad gets about six seconds (2 + 1 + 3) before
		// ShowMenu shows it.
		RequestInterstitial ();

		StartCoroutine (ShowIntro (3f));
	}
	
	// Update is called once per frame
	void Update () {
		
}
	IEnumerator ShowMenu(float timedelay){
		
		yield return new WaitForSeconds(timedelay);
		Debug.Log ("3 seconds down");

		ads.SetActive (false);
		logo_pd.SetActive (false);
		present.SetActive (false);
		game_name.SetActive (false);
		fps.SetActive (false);
		card.SetActive (true);
		logo2.SetActive (true);
		play.SetActive (true);
		exit.SetActive (true);
		warn.SetActive (true);
		Debug.Log ("Waiting for the inters. AD ");
		interstitial.Show();
		
	}


	IEnumerator ShowIntro(float timedelay){

		logo_pd.SetActive (true);
		yield return new WaitForSeconds(2f);
		present.SetActive (true);
		yield return new WaitForSeconds(1f);
		game_name.SetActive (true);
		// Started as a separate coroutine, so ShowIntro ends here while ShowMenu runs its own
		// three-second wait.
		StartCoroutine (ShowMenu (3f));
		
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
