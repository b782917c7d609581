/*
 * Keeps one object alive across scenes that shows a bottom AdMob banner and caches a Chartboost
 * home-screen interstitial unless "noads" is above zero. It removes the banner and itself once the
 * "Loading" scene is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Common;
using GoogleMobileAds.Api;

public class Music : MonoBehaviour
{
    private BannerView bannerdown;
    public static GameObject music;

	private void Awake()
		{
			if (music == null)
		{
			DontDestroyOnLoad(gameObject);
			music = gameObject;
		}
		else
		{
			if (music != gameObject)
			{
				Destroy(gameObject);
			}
		}
		}
	 private void RequestBanner()
    {
		
        string adUnitId = "YOUR_ADMOB_BOTTOM_BANNER_AD_UNIT_ID";

		 bannerdown = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerdown.LoadAd(request);
		
		
    }
	
	
	void Start()
    {
		if(PlayerPrefs.GetInt("noads") <= 0)
	{
        RequestBanner();
		 bannerdown.Show();
		  ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.HomeScreen);
		
	}
    }
	
	
	void Update()
	{
		
// This is checked every frame. The banner is destroyed only under the same noads test that created
// it in Start, and then the object is destroyed.
if( SceneManager.GetActiveScene().name == "Loading")
{
if(PlayerPrefs.GetInt("noads") <= 0)
	{
	 bannerdown.Destroy();
	}
	 Destroy(gameObject);
}
	}
	
/// <summary>
/// Public way to remove the bottom banner early, and it expects Start to have created it.
/// </summary>
public void bannerdestroyy() {
	 bannerdown.Destroy();
		
	}
}
