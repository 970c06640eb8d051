/*
 * Shows an interstitial when its scene loads, using a cached Chartboost ad if one is ready and an
 * AdMob ad otherwise. It then sets the flag that makes the next ChartBoostCall show an ad too.
 */
using UnityEngine;

public class ChartboostCallAtSceneEnd : MonoBehaviour {

	void Awake() {
		if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default)) {
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default); 
		}
		else {
			GameObject.Find("AdMob").GetComponent< GoogleMobileAdsDemoScript >().ShowInterstitial();
		}
		AppController.chartBoostMainMenu = true;
	}
	// Use this for initialization
	void Start () {
		// Caches another Default interstitial if none is ready, so a later show has one.
		if(!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default)) {
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default); 
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
