// Stand-in for the ConsoliAds ad network: no ad is fetched or shown; each call prints what a player
// would see. A rewarded video is ready unless a test says otherwise, and completes at once.
using System;
using UnityEngine;

public class ConsoliAds
{
    public static ConsoliAds Instance = new ConsoliAds();
    public static event Action onRewardedVideoAdCompletedEvent;
    public bool rewardedVideoReady = true;

    public void ShowInterstitial(int sceneIndex) => Debug.Log("ad: interstitial " + sceneIndex);
    public void ShowBanner(int sceneIndex) => Debug.Log("ad: banner shown");
    public void HideBanner() => Debug.Log("ad: banner hidden");
    public void HideNativeAd() => Debug.Log("ad: native ad hidden");
    public void LoadNativeAd(int sceneIndex) => Debug.Log("ad: native ad loaded");
    public bool IsRewardedVideoAvailable(int sceneIndex) => rewardedVideoReady;

    public void ShowRewardedVideo(int sceneIndex)
    {
        if (!rewardedVideoReady) return;
        Debug.Log("ad: rewarded video watched");
        onRewardedVideoAdCompletedEvent?.Invoke();
    }

    public string MoreFunURL() => "https://example.com/more-apps";
}
