using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Makes the small and the big banner once; the menu scripts show and hide them.
/// </summary>
public class GoogleAdsDemoScript : MonoBehaviour {
    public static BannerView bannerView, bannerViewBig;
    public string adUnitId, adUnitIdBig;

	// Awake, so that the banners exist before any Start shows or hides them.
	void Awake () {
        if (bannerView == null)
        {
            bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
            bannerView.LoadAd(new AdRequest.Builder().Build());
            bannerViewBig = new BannerView(adUnitIdBig, AdSize.MediumRectangle, AdPosition.Top);
            bannerViewBig.LoadAd(new AdRequest.Builder().Build());
        }
    }
}
