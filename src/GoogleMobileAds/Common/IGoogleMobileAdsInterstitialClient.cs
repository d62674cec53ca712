/*
 * Operations an interstitial backend provides: create from an ad unit id, load an AdRequest, ask
 * IsLoaded, show, destroy, and accept an IInAppPurchaseListener with an Android public key.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

        void SetInAppPurchaseParams(IInAppPurchaseListener listener,
                                    string androidPublicKey);
    }
}
