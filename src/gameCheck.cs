/*
 * Tracks scene progress. It activates the second group of three gm objects once all of the first
 * three are inactive. When dogScene reaches 8 it resets the shared counters, may show an
 * interstitial ad and loads scene 2.
 */
using UnityEngine;
using ChartboostSDK;

public class gameCheck : MonoBehaviour {
	/// <summary>
	/// Needs at least six entries: indices 0 to 2 are watched and indices 3 to 5 are shown.
	/// </summary>
	public GameObject[] gm;
	private bool check = true;

	void Start () {
	
	}
	void Update () {
		if( !gm[0].activeSelf && !gm[1].activeSelf && !gm[2].activeSelf && check){
			gm[3].SetActive(true);
			gm[4].SetActive(true);
			gm[5].SetActive(true);
			// Prevents the reveal from repeating on later frames.
			check = false;
		}
		if(AppController.dogScene >= 8){
			AppController.dogScene = 0;
			AppController.stitch = 0;
			AppController.swel = 0;
			AppController.dust = 0;
			// Ads are rate-limited by AdTimer; Chartboost is tried first, falling back to the
			// AdMob object.
			if (AppController.AdTimer >= 60){
				AppController.MainMenuAd = false;
				AppController.AdTimer = 0;
				if (Chartboost.hasInterstitial(CBLocation.GameLoopEnd))
				{
					Chartboost.showInterstitial(CBLocation.GameLoopEnd);
				} else 
				{
					GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
				}
				AppController.chartBoostMainMenu = true;
			}
			Application.LoadLevel(2);
		}
	}
}
