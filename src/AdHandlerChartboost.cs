/*
 * Adapts the rewarded-video ad to the AdHandler interface by creating a ChartboostDelegate
 * component on the given GameObject and routing cache, readiness and show requests to it. Show
 * keeps the caller's callback. That callback gets FAILED at once when no video is cached, and
 * SUCCESS later when the delegate calls OnAdComplete after a completed video.
 */
using System;
using UnityEngine;
using ChartboostSDK;

public class AdHandlerChartboost : AdHandler
{
    private System.Action<AdHandler.Result> _adCallback = null;
    private ChartboostDelegate _delegateBehavior = null;

    public AdHandlerChartboost(GameObject obj)
    {
        _delegateBehavior = obj.AddComponent<ChartboostDelegate>();
        _delegateBehavior.Handler = this;
        _delegateBehavior.Initialize();
    }

    public static void Initialize()
    {
    }

    public override bool IsReady()
    {
		// Calling Load here means every readiness check also asks for a video to be cached if none
		// is.
		this.Load();

        return _delegateBehavior.HasRewardedVideo();
    }

    public override void Load()
    {
        if (!_delegateBehavior.HasRewardedVideo())
        {
            Debug.Log("[AdHandler] Chartboost Trying to Cache Video");
            _delegateBehavior.RegisterLoad();
        }
    }

    public override void Reload()
    {
        this.Load();
    }

    public override void Show(System.Action<AdHandler.Result> callback)
    {
        _adCallback = callback;

        if (!IsReady())
        {
            if (_adCallback != null)
            {
                _adCallback(AdHandler.Result.FAILED);
                Debug.Log("[AdHandler] Chartboost Failed to Show");
            }
        }
        else
        {
            Debug.Log("[AdHandler] Chartboost Showing");
            _delegateBehavior.RegisterShow();
        }
    }

    public override string Name()
    {
        return "Chartboost";
    }

    /// <summary>
    /// Always reports SUCCESS to the most recently stored callback; nothing is reported if Show was
    /// never called.
    /// </summary>
    public void OnAdComplete()
    {
        if (_adCallback != null)
        {
            _adCallback(AdHandler.Result.SUCCESS);
        }
    }
}
