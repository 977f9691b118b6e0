namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface representing code that validates and processes in-app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Validates and processes an in-app purchase.
        /// </summary>
        /// <param name="result">The result to be processed.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether the purchase is valid.
        /// </summary>
        /// <param name="sku">The product ID associated with the purchase.</param>
        /// <returns>True if the purchase is valid, false if it's invalid or if the data
        /// cannot be verified.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the public key used to verify purchases on Android.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
