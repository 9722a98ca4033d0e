// Stands in for the Google Mobile Ads SDK (GoogleMobileAds.Api): an ad service that is not rebuilt, so an interstitial never loads.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		public InterstitialAd(string adUnitId) { }

		/// <summary>Nothing is fetched.</summary>
		public void LoadAd(AdRequest request) { }
	}
}
