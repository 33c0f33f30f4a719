using NativeX;
using NativeX.UnityPlugin;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ads: the Unity Ads video and the NativeX offer shown when the store opens.
/// </summary>
public class GameAds : MonoBehaviour
{
    public static GameAds instance;

    // Whether the offer button shows the offer at once rather than opening OfferWindowsPanel.
    public bool simpleoffer;

    public int appidandroid;
    public int appidios;
    public string appname;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        NativeXPlugin.Initialize(new NativeXAndroid(appidandroid, string.Empty), new NativeXiOS(appidios, appname, string.Empty));
        NativeXPlugin.FetchAdsAutomatically(NativeXAdPlacement.STOREOPEN);
        VideoButtonActivator.instance.AdAvailable();
    }

    public void ShowVideo()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    public void SimpleOffer()
    {
        NativeXPlugin.ShowAd(NativeXAdPlacement.STOREOPEN, true, null);
    }
}
