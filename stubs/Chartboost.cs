// Stand-in for the Chartboost SDK: no network, caching prints a line.
namespace ChartboostSDK
{
	public enum CBLocation { HomeScreen }

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) => System.Console.WriteLine("Chartboost interstitial cached for " + location);
	}
}
