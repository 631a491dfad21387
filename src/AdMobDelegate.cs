/*
 * A MonoBehaviour that works with the shared RewardBasedVideoAd instance. Initialize subscribes to
 * its load-failure and reward events and starts the first load, and OnDestroy removes the same
 * handlers so they stop being called once the component is gone. A reward event is the only path
 * that reports back to the owning AdHandlerAdMob, always as SUCCESS.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobDelegate : MonoBehaviour
{
    public AdHandlerAdMob Handler = null;

    public void Initialize()
    {
        RewardBasedVideoAd.Instance.OnAdFailedToLoad += this.onRewardBasedVideoFailedToLoad;
        RewardBasedVideoAd.Instance.OnAdRewarded += this.onRewardBasedVideoRewarded;

        Load();

        Debug.Log("[AdHandler] AdMob Initialized");
    }

    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdFailedToLoad -= this.onRewardBasedVideoFailedToLoad;
        RewardBasedVideoAd.Instance.OnAdRewarded -= this.onRewardBasedVideoRewarded;
    }

    public bool HasRewardedVideo()
    {
        return RewardBasedVideoAd.Instance.IsLoaded();
    }

    public void Load()
    {
        string adUnitId = AppAdsSettings.AndroidAdUnitIDAdMob;
        AdRequest request = new AdRequest.Builder().AddTestDevice("SIMULATOR").Build();

        RewardBasedVideoAd.Instance.LoadAd(request, adUnitId);
    }

    public void Show()
    {
        RewardBasedVideoAd.Instance.Show();
        Debug.Log("[AdHandler] AdMob Showing");
    }

    public void onRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {    
        Debug.Log("[AdHandler] AdMob Failed");
    }

    public void onRewardBasedVideoRewarded(object sender, Reward args)
    {
        // Handler must be set before a reward arrives; the AdHandlerAdMob constructor sets it
        // before calling Initialize.
        Handler.OnAdComplete(AdHandler.Result.SUCCESS);
        Debug.Log("[AdHandler] AdMob Success");
    }
}
