namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender enum allows a publisher to specify the user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Listed first, so the enum's default value 0 means Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
