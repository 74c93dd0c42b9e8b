namespace GoogleMobileAds.Common
{
	/// <summary>
	/// Interface for receiving ad events.
	/// </summary>
	internal interface IAdListener {

        /// <summary>
        /// Callbacks for the ad lifecycle; a failed load reports a message string.
        /// </summary>
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
	}
}
