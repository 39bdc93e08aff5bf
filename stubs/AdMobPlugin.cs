// A plain stand-in for the ad plugin, not the plugin: no ad service is called. It only keeps
// whether the banner shows, for the host to print.
public static class AdMobPlugin
{
    public static bool BannerShown { get; private set; }

    public static void ShowBannerView()
    {
        BannerShown = true;
    }

    public static void HideBannerView()
    {
        BannerShown = false;
    }
}
