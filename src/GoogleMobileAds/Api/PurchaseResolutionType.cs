namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Types of purchase resolutions.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failed to process the purchase.
        /// </summary>
        Failure,

        /// <summary>
        /// Successfully processed the purchase.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The product is invalid.
        /// </summary>
        InvalidProduct
    }
}
