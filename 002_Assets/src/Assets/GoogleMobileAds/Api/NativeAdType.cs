namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines the supported Unity native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The only member, and so also this enum's default value.
        /// </summary>
        CustomTemplate  // Google native custom template ad.

    }
}
