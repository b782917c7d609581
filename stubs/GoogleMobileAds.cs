// Stand-in for the Google Mobile Ads SDK: no network, ads load at once, each call prints a line.
using System;

namespace GoogleMobileAds.Common { }

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new();
		}
	}

	public enum AdSize { Banner }

	public enum AdPosition { Top, Bottom }

	public class InterstitialAd
	{
		protected string ad;
		bool loaded;

		public InterstitialAd(string adUnitId) => ad = "interstitial " + adUnitId;

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Console.WriteLine(ad + " loaded");
		}

		public bool IsLoaded() => loaded;

		public void Show() => Console.WriteLine(ad + " shown");

		public void Destroy()
		{
			loaded = false;
			Console.WriteLine(ad + " destroyed");
		}
	}

	public class BannerView : InterstitialAd
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition adPosition) : base(adUnitId) => ad = $"banner {adUnitId} ({adPosition})";
	}
}
