using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The SDK instance and events are shared statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test creates its handlers on its own game object, as a game does; Dispose destroys it and
/// restores the settings.
/// </summary>
public class AdHandlerTests : IDisposable
{
    private readonly GameObject _gameObject = new GameObject();
    private readonly List<AdHandler.Result> _results = new List<AdHandler.Result>();
    /// <summary>
    /// These run when xUnit builds the instance for each test, before its body changes the
    /// settings, so they hold the values Dispose restores.
    /// </summary>
    private readonly string _adUnitId = AppAdsSettings.AndroidAdUnitIDAdMob;
    private readonly string _chartboostId = AppAdsSettings.AndroidIDChartboost;

    public void Dispose()
    {
        GameObject.Destroy(_gameObject);
        AppAdsSettings.AndroidAdUnitIDAdMob = _adUnitId;
        AppAdsSettings.AndroidIDChartboost = _chartboostId;
    }

    [Fact]
    public void AdMobShowGivesSuccessOnceFromTheReward()
    {
        AdHandler handler = new AdHandlerAdMob(_gameObject);

        Assert.True(handler.IsReady());
        handler.Show(_results.Add);

        // Exactly one SUCCESS: a second callback from the same Show would add another entry and
        // fail the comparison.
        Assert.Equal(new[] { AdHandler.Result.SUCCESS }, _results);
    }

    [Fact]
    public void AdMobWithoutAdUnitIdIsNotReadyAndShowFails()
    {
        AppAdsSettings.AndroidAdUnitIDAdMob = "";
        AdHandler handler = new AdHandlerAdMob(_gameObject);

        Assert.False(handler.IsReady());
        handler.Show(_results.Add);

        Assert.Equal(new[] { AdHandler.Result.FAILED }, _results);
    }

    [Fact]
    public void ChartboostShowGivesSuccessOnceFromTheCompletion()
    {
        AdHandler handler = new AdHandlerChartboost(_gameObject);

        Assert.True(handler.IsReady());
        handler.Show(_results.Add);

        Assert.Equal(new[] { AdHandler.Result.SUCCESS }, _results);
    }

    [Fact]
    public void ChartboostWithoutAppIdShowFails()
    {
        AppAdsSettings.AndroidIDChartboost = "";
        AdHandler handler = new AdHandlerChartboost(_gameObject);

        handler.Show(_results.Add);

        Assert.Equal(new[] { AdHandler.Result.FAILED }, _results);
    }

    [Fact]
    public void DestroyedGameObjectNoLongerGetsTheSdkEvents()
    {
        GameObject oldObject = new GameObject();
        List<AdHandler.Result> oldResults = new List<AdHandler.Result>();
        foreach (AdHandler handler in new AdHandler[] { new AdHandlerAdMob(oldObject), new AdHandlerChartboost(oldObject) })
        {
            handler.Show(oldResults.Add);
        }
        // The old handlers still share the static SDK events. If anything on the destroyed object
        // kept reacting, the second round would add entries and break the two-entry checks below.
        GameObject.Destroy(oldObject);

        foreach (AdHandler handler in new AdHandler[] { new AdHandlerAdMob(_gameObject), new AdHandlerChartboost(_gameObject) })
        {
            handler.Show(_results.Add);
        }

        Assert.Equal(new[] { AdHandler.Result.SUCCESS, AdHandler.Result.SUCCESS }, oldResults);
        Assert.Equal(new[] { AdHandler.Result.SUCCESS, AdHandler.Result.SUCCESS }, _results);
    }
}
