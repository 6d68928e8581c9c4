// Stand-in for the ad service, which is not rebuilt here: it shows nothing and counts the
// interstitials asked for, for the host to read.
public static class AdsManager
{
    /// <summary>HOST: how many interstitials were asked for since Engine.Reset.</summary>
    public static int interstitials;

    public static void ShowAdmobInterstitial() => interstitials++;
}
