namespace GoogleMobileAds.Api
{
    // Gender for Mobile Ads SDK.
    public enum Gender
    {
        /// <summary>
        /// Implicit values are 0, 1 and 2, so reordering the members changes them.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
