// Stand-in for the ad service: logs which ad the game asks for and shows none.
using System.Collections.Generic;
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    /// <summary>The ads asked for, in order.</summary>
    public readonly List<string> asked = new List<string>();

    public void ShowBannerAtTop() => Ask("banner at top");
    public void ShowInterstitial() => Ask("interstitial");
    public void ShowUnityAdd() => Ask("video");

    void Ask(string ad)
    {
        asked.Add(ad);
        Debug.Log("ad asked for: " + ad + " (none shown)");
    }
}
