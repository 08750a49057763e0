namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is zero, so an unset Gender value reads as Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
