namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// In App purchase ProductId.
        /// </summary>
        /// <value>ProductId for IAP request.</value>
        string ProductId { get; }

        /// <summary>
        /// After session is reviewed by the app, tell the SDK to finish it.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// Purchase handed to the app. The app reports its outcome through RecordResolution with a
    /// PurchaseResolutionType.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        string ProductId { get;  }
        void RecordResolution(PurchaseResolutionType resolution);
    }

    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Default purchase flow. IsValidPurchase is asked per sku, and a completed purchase arrives as
    /// an IInAppPurchaseResult.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);

        string AndroidPublicKey { get; }
    }
}
