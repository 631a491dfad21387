/*
 * A MonoBehaviour that sets up the Chartboost SDK with the app ID and signature from
 * AppAdsSettings, subscribes to its rewarded-video events, and issues cache, show and availability
 * calls for one placement. Most handlers only log. didCompleteRewardedVideo is the one that
 * reports back to the owning AdHandlerChartboost, which turns it into SUCCESS for the waiting
 * callback. OnDestroy removes every handler Initialize added, so the static SDK events no longer
 * reach a destroyed component.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartboostDelegate : MonoBehaviour
{
    public AdHandlerChartboost Handler = null;
    /// <summary>
    /// Every cache, show and availability call uses this one location, so they all refer to the
    /// same cached video.
    /// </summary>
    private CBLocation _adLoc = CBLocation.Default;

    public void Initialize()
    {
        // The SDK is created before the handlers are attached and before the first video is cached
        // below.
        Chartboost.CreateWithAppId(AppAdsSettings.AndroidIDChartboost, AppAdsSettings.AndroidSignatureChartboost);

        Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
        Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
        Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
        Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
        Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo += didClickRewardedVideo;
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;

        Chartboost.setAutoCacheAds(true);
        Chartboost.setMediation(CBMediation.AdMob, "1.0");

        // Starts caching right away so a video may already be available by the first IsReady
        // check.
        Chartboost.cacheRewardedVideo(_adLoc);

        Chartboost.setShouldRequestInterstitialsInFirstSession(true);
        Chartboost.setShouldPrefetchVideoContent(true);

        if (!Chartboost.isInitialized())
        {
            Debug.Log("[AdHandler] Chartboost Initialized");
        }
        else
        {
            Debug.Log("[AdHandler] Chartboost Already initialized");
        }
    }

    void OnDestroy()
    {
        //Unsubscribe Events
        Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
        Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
        Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
        Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
        Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
    }

    public void RegisterLoad()
    {
        Chartboost.cacheRewardedVideo(_adLoc);
    }

    public void RegisterShow()
    {
        Chartboost.showRewardedVideo(_adLoc);
    }

    public bool HasRewardedVideo()
    {
        return Chartboost.hasRewardedVideo(_adLoc);
    }

    private bool shouldDisplayRewardedVideo(CBLocation location)
    {
        Debug.Log("[AdHandler] Chartboost shouldDisplayRewardedVideo");

        // Returning true lets the SDK go ahead and display the video each time one is requested.
        return true;
    }

    private void didDisplayRewardedVideo(CBLocation location)
    {
        Debug.Log("[AdHandler] Chartboost didDisplayRewardedVideo");
    }

    private void didCacheRewardedVideo(CBLocation location)
    {
        Debug.Log("[AdHandler] Chartboost Cached");
        // Unsubscribes itself, so only the first cache after Initialize is logged; later caches go
        // unreported here.
        Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
    }

    private void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
    {
        Debug.Log("[AdHandler] Chartboost Failed");
        // A load failure also removes the cache handler, so a cache that succeeds after a failure
        // is not logged either.
        Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
    }

    private void didDismissRewardedVideo(CBLocation location)
    {
        Debug.Log("[AdHandler] Chartboost didDismissRewardedVideo");
    }

    private void didCloseRewardedVideo(CBLocation location)
    {
        Debug.Log("[AdHandler] Chartboost didCloseRewardedVideo");

    }

    private void didClickRewardedVideo(CBLocation location)
    {
        Debug.Log("[AdHandler] Chartboost didClickRewardedVideo");
    }

    private void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        Debug.Log("[AdHandler] Chartboost Success");

        // Handler is set by AdHandlerChartboost before Initialize runs; the reward amount passed
        // in is not forwarded.
        Handler.OnAdComplete();
    }
}
