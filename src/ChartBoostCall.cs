/*
 * Prepares and shows interstitial ads when a scene starts. Awake fills the Chartboost cache, and
 * Start shows an AdMob interstitial once if ChartboostCallAtSceneEnd has set a flag and ads have
 * not been removed.
 */
using UnityEngine;

public class ChartBoostCall : MonoBehaviour {

	void Awake() {
			ChartboostSDK.Chartboost.cacheMoreApps(ChartboostSDK.CBLocation.Default); 
		
	    // A Default interstitial is cached only while the RemoveAds preference is 0 and none is
	    // cached yet.
	    if(PlayerPrefs.GetInt("RemoveAds") == 0 && !ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default)) {
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default); 
		}

	}
	// Use this for initialization
	void Start () {

		if(AppController.chartBoostMainMenu && PlayerPrefs.GetInt("RemoveAds") == 0) {
			GameObject.Find("AdMob").GetComponent< GoogleMobileAdsDemoScript >().ShowInterstitial();
			// Clearing the flag means one interstitial is shown for each flagged scene end.
			AppController.chartBoostMainMenu = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void ShowChartBoostMainMenu() {
		if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu)) {
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu); 
		}
	}
}
