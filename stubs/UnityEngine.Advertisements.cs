// Stand-in for Unity Ads (namespace UnityEngine.Advertisements), an ad service: no ad is ready
// until the host says so through Engine.AdReady; showing one only logs it.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => Engine.AdReady;

        public static void Show() => Debug.Log("Unity Ads: video shown");
    }
}
