// Stand-in for the Google Mobile Ads plug-in, which can't be had here: one shared rewarded video
// that loads when given an ad unit id and, when shown, plays to the end and rewards.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class Reward : EventArgs
    {
    }

    public class RewardBasedVideoAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;

        private bool _loaded = false;

        public bool IsLoaded()
        {
            return _loaded;
        }

        /// <summary>
        /// Without an ad unit id nothing loads and OnAdFailedToLoad is raised.
        /// </summary>
        public void LoadAd(AdRequest request, string adUnitId)
        {
            if (string.IsNullOrEmpty(adUnitId))
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
                return;
            }
            _loaded = true;
        }

        /// <summary>
        /// Plays the loaded video to the end, which uses it up and rewards; does nothing when none is
        /// loaded.
        /// </summary>
        public void Show()
        {
            if (!_loaded)
            {
                return;
            }
            _loaded = false;
            OnAdRewarded?.Invoke(this, new Reward());
        }
    }
}
