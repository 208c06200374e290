// Stand-in for the Amazon mobile ads plugin: keeps whether a banner would be showing; draws nothing.
public enum AmazonBannerSize
{
    Auto
}

public enum AmazonBannerPlacement
{
    BottomCenter
}

public static class EasyAmazonAdsManager
{
    public static float bannerTimeout;

    public static bool BannerShowing { get; private set; }

    public static void Init(string appKey, AmazonBannerSize size, AmazonBannerPlacement placement, bool testing, bool logging)
    {
    }

    public static void ShowBanner()
    {
        BannerShowing = true;
    }

    public static void HideBanner()
    {
        BannerShowing = false;
    }

    // For tests: no banner, timeout cleared.
    public static void Reset()
    {
        BannerShowing = false;
        bannerTimeout = 0f;
    }
}
