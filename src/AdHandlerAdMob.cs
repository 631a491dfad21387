/*
 * Wraps the rewarded-video ad in the AdHandler interface. The constructor attaches an
 * AdMobDelegate component to the given GameObject, links it back and initializes it, and the
 * overrides pass loading, readiness and showing on to that component. Show stores the caller's
 * callback, which gets FAILED at once if nothing is loaded, or SUCCESS later through OnAdComplete
 * when the delegate reports a reward.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class AdHandlerAdMob : AdHandler
{
    private AdMobDelegate _delegateBehavior = null;

    private System.Action<AdHandler.Result> _adCallback = null;

    public AdHandlerAdMob(GameObject obj)
    {
        _delegateBehavior = obj.AddComponent<AdMobDelegate>();
        _delegateBehavior.Handler = this;
        _delegateBehavior.Initialize();
    }

    public static void Initialize()
    {
    }

    public override bool IsReady()
    {
        // A load is requested first when none is cached, so a check made right after a new request
        // still returns false.
        this.Load();

		return _delegateBehavior.HasRewardedVideo();
    }

    public override void Load()
    {
        if (!_delegateBehavior.HasRewardedVideo())
        {
            _delegateBehavior.Load();
        }
    }

    public override void Reload()
    {
        this.Load();
    }

    public override void Show(System.Action<AdHandler.Result> callback)
    {
        // Stored before the readiness check so OnAdComplete can reach it after the ad plays; a
        // later Show replaces it.
        _adCallback = callback;

        if (!IsReady())
        {
            if (_adCallback != null)
            {
                _adCallback(AdHandler.Result.FAILED);
                Debug.Log("[AdHandler] AdMob Failed to Show");
            }
        }
        else
        {
            _delegateBehavior.Show();
        }
    }

    public override string Name()
    {
        return "AdMob";
    }

    public void OnAdComplete(AdHandler.Result res)
    {
        if (_adCallback != null)
        {
            _adCallback(res);
        }
    }
}
