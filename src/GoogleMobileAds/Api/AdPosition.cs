/*
 * Screen anchors that IGoogleMobileAdsBannerClient.CreateBannerView takes to place a banner.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
