// Stand-in for the NativeX ad service (namespaces NativeX and NativeX.UnityPlugin): a placement
// asked for automatically is fetched at once; a shown ad stays on screen until the host dismisses
// it, and rewards are only those the host queued. No fetch fails here.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace NativeX
{
    public enum NativeXAdPlacement
    {
        GAMELAUNCH,
        MAINMENU,
        LEVELFAILED,
        STOREOPEN,
        PLAYERGENERATED
    }

    public class NativeXAdInfo
    {
        public enum AdInfoState
        {
            DISMISSED
        }

        public bool WillPlayAudio;
    }

    public class NativeXReward
    {
        public double Amount;
    }

    public class NativeXiOS
    {
        public NativeXiOS(int appId, string appName, string publisherUserId)
        {
        }
    }

    public class NativeXAndroid
    {
        public NativeXAndroid(int appId, string publisherUserId)
        {
        }
    }
}

namespace NativeX.UnityPlugin
{
    public static class NativeXPlugin
    {
        public static bool EnableDebugLog;
        public static event Action<string> AdFetched;
        public static event Action<string> NoAdAvailable;
        public static event Action<string> AdFetchFailed;

        static readonly HashSet<NativeXAdPlacement> fetched = new HashSet<NativeXAdPlacement>();
        static readonly Dictionary<NativeXAdPlacement, NativeXAdInfo> infos = new Dictionary<NativeXAdPlacement, NativeXAdInfo>();
        static readonly List<NativeXReward> rewards = new List<NativeXReward>();
        static Action dismiss;

        public static void Initialize(NativeXAndroid android, NativeXiOS iOS) => Log("initialized");

        public static void FetchAdsAutomatically(NativeXAdPlacement placement)
        {
            fetched.Add(placement);
            Log("fetched " + placement);
            AdFetched?.Invoke(placement.ToString());
        }

        public static bool IsAdFetched(NativeXAdPlacement placement) => fetched.Contains(placement);

        public static NativeXAdInfo GetAdInfo(NativeXAdPlacement placement) => infos.TryGetValue(placement, out NativeXAdInfo info) ? info : infos[placement] = new NativeXAdInfo();

        /// <summary>
        /// Shows the fetched ad of the placement; false when none is fetched. When the ad is
        /// dismissed, the callback gets DISMISSED and, if asked, the placement is fetched again.
        /// </summary>
        public static bool ShowAd(NativeXAdPlacement placement, bool fetchAgain, Action<string, NativeXAdInfo.AdInfoState> callback)
        {
            if (!fetched.Remove(placement)) return false;
            Debug.Log("NativeX: showing " + placement);
            dismiss = () =>
            {
                callback?.Invoke(placement.ToString(), NativeXAdInfo.AdInfoState.DISMISSED);
                if (fetchAgain) FetchAdsAutomatically(placement);
            };
            return true;
        }

        /// <summary>The player closes the ad on screen.</summary>
        public static void DismissAd()
        {
            Action closing = dismiss;
            dismiss = null;
            closing?.Invoke();
        }

        public static bool IsRewardAvailable() => rewards.Count > 0;

        /// <summary>Hands out the queued rewards once.</summary>
        public static List<NativeXReward> GetRewards()
        {
            List<NativeXReward> given = rewards.ToList();
            rewards.Clear();
            return given;
        }

        /// <summary>A reward that the ad service grants; the host queues it.</summary>
        public static void AddReward(double amount) => rewards.Add(new NativeXReward { Amount = amount });

        static void Log(string message)
        {
            if (EnableDebugLog) Debug.Log("NativeX: " + message);
        }
    }
}
