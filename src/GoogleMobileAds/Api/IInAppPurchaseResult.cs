/*
 * A finished in-app purchase, exposing its ProductId and a FinishPurchase call.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        void FinishPurchase();

        string ProductId
        {
            get;
        }
    }
}
