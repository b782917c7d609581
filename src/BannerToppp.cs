/*
 * Keeps one banner object alive across scene loads. Unless "noads" is above zero, it creates an
 * AdMob banner at the top of the screen, requests an ad and shows it.
 */
using UnityEngine;
using GoogleMobileAds.Common;
using GoogleMobileAds.Api;

public class BannerToppp : MonoBehaviour
{
    private BannerView banner;
	public static GameObject BannerGameobject;
	
	
	private void Awake()
	{
				// The first instance becomes the persistent one, and any later copy, such as one
				// from reloading its scene, destroys itself.
				if (BannerGameobject == null)
		{
			DontDestroyOnLoad(gameObject);
			BannerGameobject = gameObject;
		}
		else
		{
			if (BannerGameobject != gameObject)
			{
				Destroy(gameObject);
			}
		}
	}
	
	
	
    void Start()
    {
	if(PlayerPrefs.GetInt("noads") <= 0)
	{	
        RequestBanner();
		   banner.Show();
	}
    }
	


    private void RequestBanner()
    {
        string adUnitId = "YOUR_ADMOB_TOP_BANNER_AD_UNIT_ID";


        banner = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        banner.LoadAd(request);
		
		
    }
}
