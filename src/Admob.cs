/*
 * Loads an AdMob interstitial at start unless the "noads" preference is above zero. When asked to
 * show it and it has finished loading, it shows it, then destroys it and loads a new one for the
 * next call. It also offers an immediate exit and a one-second delayed exit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class Admob : MonoBehaviour
{
private InterstitialAd inter;

        private void RequestInterstitial()
        {
            string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

           inter = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            inter.LoadAd(request);
        }
		
		
		
  void Start(){
	if(PlayerPrefs.GetInt("noads") <= 0)
	{
  RequestInterstitial();
	
	}
  }

    
    public void ShowInterstitial(){
	 
	  if(PlayerPrefs.GetInt("noads") <= 0)
	 {
	
		// If the ad is not loaded yet, nothing is shown and no new request is made.
		if (inter.IsLoaded())
		{
			inter.Show();
			 inter.Destroy();
            RequestInterstitial();
		}
	 }
    }
	
	 public void Exit()
  {
    Application.Quit();
  }
	
/// <summary>
/// This waits one second before quitting, so it has to be run through StartCoroutine.
/// </summary>
IEnumerator Exit2()
{
    yield return new WaitForSeconds(1f);
	  Application.Quit();	
}
}
