// Stand-ins for the ad, analytics and games services (Google Mobile Ads, Unity Ads, Google
// Analytics v3, Google Play Games). They are not rebuilt: each logs what it is asked to do and
// keeps a record that a run or a test can read.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        public static readonly List<string> log = new List<string>();
        readonly string unitId;
        /// <summary>
        /// Size and position are dropped here, while the real banner lays itself out by them.
        /// </summary>
        public BannerView(string adUnitId, AdSize size, Enum position) { unitId = adUnitId; }
        void Say(string what) { log.Add(what); Debug.Log("[ads] banner " + what); }
        public void LoadAd(AdRequest request) => Say("load");
        public void Show() => Say("show");
        public void Hide() => Say("hide");
    }

    public class InterstitialAd
    {
        public static readonly List<string> log = new List<string>();
        bool loaded;
        public InterstitialAd(string adUnitId) { }
        /// <summary>
        /// The ad counts as loaded at once here, while the real one loads over the network and
        /// IsLoaded stays false until it arrives.
        /// </summary>
        public void LoadAd(AdRequest request) { loaded = true; log.Add("load"); Debug.Log("[ads] interstitial load"); }
        public bool IsLoaded() => loaded;
        public void Show() { loaded = false; log.Add("show"); Debug.Log("[ads] interstitial show"); }
        public void Destroy() { loaded = false; }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static readonly List<string> log = new List<string>();
        static bool initialized;
        public static void Initialize(string gameId, bool testMode) { initialized = true; log.Add("init"); }
        /// <summary>Ready once initialized: the stand-in always has a video to show.</summary>
        public static bool isReady() => initialized;
        public static void Show() { log.Add("show"); Debug.Log("[ads] video show"); }
    }
}

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public static readonly List<string> events = new List<string>();
    public void LogEvent(string category, string action, string label, long value)
    {
        var e = category + "/" + action + "/" + label + "/" + value;
        events.Add(e);
        Debug.Log("[analytics] " + e);
    }
}

public class AndroidNativeExampleBase : MonoBehaviour { }

public class GooglePlayConnectionResult
{
    public bool IsSuccess { get; internal set; }
    public int code { get; internal set; }
}

public class GooglePlayConnection
{
    public static readonly GooglePlayConnection instance = new GooglePlayConnection();
    public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;
    public void connect()
    {
        Debug.Log("[play games] connect");
        // The connection succeeds at once, inside the call, while the real service answers later
        // and can fail.
        ActionConnectionResultReceived?.Invoke(new GooglePlayConnectionResult { IsSuccess = true });
    }
}

public class GooglePlayManager
{
    public static readonly GooglePlayManager instance = new GooglePlayManager();
    public readonly List<string> log = new List<string>();
    public void SubmitScoreById(string leaderboardId, long score) { log.Add("submit " + leaderboardId + " " + score); Debug.Log("[play games] submit " + leaderboardId + " " + score); }
    public void ShowLeaderBoardById(string leaderboardId) { log.Add("show " + leaderboardId); Debug.Log("[play games] show " + leaderboardId); }
}
