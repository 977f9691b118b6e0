/*
 * Lists native ad types; CustomTemplate, zero, is the sole and default member.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
