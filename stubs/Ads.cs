// Stand-in for the ad services (not their code): one interstitial and one Unity ad, printed instead of shown.
using UnityEngine;

public class AdmobAds
{
    public static AdmobAds instance = new AdmobAds();
    /// <summary>Set while an ad is on screen; the game clears it.</summary>
    public static bool adon;
    private bool loaded;

    public void cacheInterAds()
    {
        loaded = true;
        Debug.Log("ad: interstitial requested and loaded");
    }

    public bool isAdmobInterLoaded() { return loaded; }

    public bool isCachedAdReady() { return loaded; }

    public void showCacheAdmobAd()
    {
        if (!loaded) return;
        loaded = false;
        adon = true;
        Debug.Log("ad: interstitial shown");
    }

    public void showCachedAds() { showCacheAdmobAd(); }
}

public class UnityAdMgr
{
    private static UnityAdMgr mgr = new UnityAdMgr();
    private bool ready;

    public static UnityAdMgr Instance() { return mgr; }

    public void initUnityAd()
    {
        ready = true;
        Debug.Log("ad: Unity ad ready");
    }

    public bool isAdReady() { return ready; }

    public void showAd()
    {
        if (!ready) return;
        ready = false;
        AdmobAds.adon = true;
        Debug.Log("ad: Unity ad shown");
    }
}
