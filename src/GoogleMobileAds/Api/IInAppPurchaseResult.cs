namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface representing the result of an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID associated with the in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finishes the in-app purchase.
        /// </summary>
        void FinishPurchase();
    }
}
