/*
 * Declares the interstitial operations a platform client provides: create one for an ad unit, load
 * a request, report whether loaded, show and destroy.
 */
using GoogleMobileAds.Api;
namespace GoogleMobileAds.Common
{
	/// <summary>
	/// IGoogle mobile ads interstitial client.
	/// </summary>
	internal interface IGoogleMobileAdsInterstitialClient
	{
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
