namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// Display ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The sole member, so it is also the enum's default value 0.
        /// </summary>
        CustomTemplate
    }
}
