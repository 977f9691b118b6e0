namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for a custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Record the resolution after processing the purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
