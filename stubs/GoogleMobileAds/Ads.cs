// Stand-in for the mobile ad SDK's banner API and for the ad service, not the SDK: no network;
// the banner client prints each change it would make on screen.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public static readonly AdSize MediumRectangle = new AdSize(300, 250);
		readonly int width, height;

		public AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return width + "x" + height;
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	/// <summary>
	/// A banner; each call is handed to its banner client.
	/// </summary>
	public class BannerView
	{
		readonly IGoogleMobileAdsBannerClient client = new ConsoleBannerClient();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		public void Show()
		{
			client.ShowBannerView();
		}

		public void Hide()
		{
			client.HideBannerView();
		}
	}
}

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// Stand-in banner client: prints which banner it would show or hide.
	/// </summary>
	internal class ConsoleBannerClient : IGoogleMobileAdsBannerClient
	{
		string banner;

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			banner = "banner " + adSize + " " + position;
		}

		public void LoadAd(AdRequest request)
		{
		}

		public void ShowBannerView()
		{
			Console.WriteLine(banner + ": shown");
		}

		public void HideBannerView()
		{
			Console.WriteLine(banner + ": hidden");
		}

		public void DestroyBannerView()
		{
		}
	}
}
