// Stand-in for the Heyzap ads SDK: no ad network; after start, fetched ads are available, and a shown rewarded
// video reports that it was watched to the end, unless a test has it closed early.
using System.Collections.Generic;
using UnityEngine;

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;

    internal static bool started;

    public static void start(string publisherId, int options)
    {
        started = true;
        Debug.Log("Heyzap: started");
    }
}

public static class HZIncentivizedAd
{
    public delegate void AdDisplayListener(string adState, string adTag);

    static readonly HashSet<string> fetched = new HashSet<string>();
    static AdDisplayListener listener;
    internal static bool closedEarly;

    public static void fetch(string tag)
    {
        if (HeyzapAds.started) fetched.Add(tag);
        else Debug.LogError("Heyzap: fetch before start");
    }

    public static bool isAvailable(string tag) { return fetched.Contains(tag); }

    public static void show(string tag)
    {
        if (!fetched.Remove(tag)) return;
        Debug.Log(closedEarly ? "Heyzap: rewarded video closed early" : "Heyzap: rewarded video watched");
        if (listener == null) return;
        listener("show", tag);
        listener("hide", tag);
        listener(closedEarly ? "incentivized_result_incomplete" : "incentivized_result_complete", tag);
    }

    public static void setDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }
}

public static class HZInterstitialAd
{
    public static bool isAvailable(string tag) { return HeyzapAds.started; }

    public static void show(string tag) { Debug.Log("Heyzap: interstitial ad shown"); }
}
