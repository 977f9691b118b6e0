namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface representing code that processes a custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Instructs the code to process the in-app purchase.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
