/// <summary>
/// One rewarded video network: a game asks IsReady, Load or Reload and calls Show with a callback
/// that gets the Result.
/// </summary>
public abstract class AdHandler
{
    public enum Result
    {
        SUCCESS,
        FAILED
    }

    public abstract bool IsReady();

    public abstract void Load();

    public abstract void Reload();

    public abstract void Show(System.Action<AdHandler.Result> callback);

    public abstract string Name();
}
