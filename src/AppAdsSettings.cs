/// <summary>
/// The game's ad network ids; a game sets its own before it creates a handler.
/// </summary>
public static class AppAdsSettings
{
    // Google's published sample rewarded video ad unit for Android, which serves only test ads.
    public static string AndroidAdUnitIDAdMob = "ca-app-pub-3940256099942544/5224354917";

    // Placeholders: the game puts its Chartboost app id and signature here.
    public static string AndroidIDChartboost = "YOUR_CHARTBOOST_APP_ID";
    public static string AndroidSignatureChartboost = "YOUR_CHARTBOOST_APP_SIGNATURE";
}
