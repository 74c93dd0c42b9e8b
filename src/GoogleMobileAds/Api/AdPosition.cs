namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Ad position. Used to position the Ad view.
	/// </summary>
	public enum AdPosition
	{
		/// <summary>
		/// Explicit values keep the numbering fixed when the position is passed as an integer.
		/// </summary>
		Top = 0,
		Bottom = 1,
		TopLeft = 2,
		TopRight = 3,
		BottomLeft = 4,
		BottomRight = 5
	}
}
