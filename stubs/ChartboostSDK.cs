// Stand-in for the Chartboost plug-in, which can't be had here: rewarded videos cached per
// location once the SDK is created with an app id and signature, shown with the SDK's events.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public enum CBImpressionError
    {
        NotInitialized,
        NoAdFound
    }

    public enum CBMediation
    {
        AdMob
    }

    public static class Chartboost
    {
        public static event Action<CBLocation> didCacheRewardedVideo;
        public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
        public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
        public static event Action<CBLocation> didDisplayRewardedVideo;
        public static event Action<CBLocation> didDismissRewardedVideo;
        public static event Action<CBLocation> didCloseRewardedVideo;
        public static event Action<CBLocation> didClickRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;

        private const int RewardAmount = 1;
        private static bool _initialized = false;
        private static bool _autoCacheAds = false;
        private static readonly HashSet<CBLocation> _cached = new HashSet<CBLocation>();

        /// <summary>
        /// Starts the SDK anew with nothing cached; it is initialized when both values are given.
        /// </summary>
        public static void CreateWithAppId(string appId, string appSignature)
        {
            _initialized = !string.IsNullOrEmpty(appId) && !string.IsNullOrEmpty(appSignature);
            _cached.Clear();
        }

        public static bool isInitialized()
        {
            return _initialized;
        }

        public static void setAutoCacheAds(bool autoCacheAds)
        {
            _autoCacheAds = autoCacheAds;
        }

        public static void setMediation(CBMediation mediation, string version)
        {
        }

        public static void setShouldRequestInterstitialsInFirstSession(bool shouldRequest)
        {
        }

        public static void setShouldPrefetchVideoContent(bool shouldPrefetch)
        {
        }

        public static void cacheRewardedVideo(CBLocation location)
        {
            if (!_initialized)
            {
                didFailToLoadRewardedVideo?.Invoke(location, CBImpressionError.NotInitialized);
                return;
            }
            _cached.Add(location);
            didCacheRewardedVideo?.Invoke(location);
        }

        public static bool hasRewardedVideo(CBLocation location)
        {
            return _cached.Contains(location);
        }

        /// <summary>
        /// Plays the cached video to the end when shouldDisplayRewardedVideo allows it; with auto
        /// caching on, the next one is cached after it.
        /// </summary>
        public static void showRewardedVideo(CBLocation location)
        {
            if (!_cached.Contains(location))
            {
                didFailToLoadRewardedVideo?.Invoke(location, CBImpressionError.NoAdFound);
                return;
            }
            if (shouldDisplayRewardedVideo != null && !shouldDisplayRewardedVideo(location))
            {
                return;
            }
            didDisplayRewardedVideo?.Invoke(location);
            didCompleteRewardedVideo?.Invoke(location, RewardAmount);
            didDismissRewardedVideo?.Invoke(location);
            didCloseRewardedVideo?.Invoke(location);
            _cached.Remove(location);
            if (_autoCacheAds)
            {
                cacheRewardedVideo(location);
            }
        }
    }
}
