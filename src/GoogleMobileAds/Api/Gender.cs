namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Gender.
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Unknown is 0, so an unset value defaults to it.
		/// </summary>
		Unknown = 0,
		Male, 
		Female,
	}
}
