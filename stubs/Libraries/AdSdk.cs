// Stand-in for the game's ad SDK (BridgeCore and its listener interfaces, global namespace).
// There is no ad network here: InitSdk reports success (the SDK starts; there is nothing to
// load), and every show answers OnError("no_ad", ...), so the game never gets a reward by itself.
// Only a test can make the next show reward, through TestGrantsNextReward.
public interface IInitResultListener
{
    void OnSuccess();
    void OnError(string message);
}

public interface IRewardListener
{
    void OnClick();
    void OnClose(string key);
    void OnError(string code, string msg);
    void OnReward(string key, int arg);
    void OnShow(string key);
    void OnVideoEnd(string key);
    void OnVideoStart();
    void OnServiceResponse(int code);
}

public interface IInsertListener
{
    void OnClick();
    void OnClose();
    void OnError(string code, string msg);
    void OnShow();
}

public static class BridgeCore
{
    /// <summary>Test hook, consumed by the next show: it then plays through as a watched ad (show,
    /// reward or close) instead of failing. Nothing outside tests sets it.</summary>
    internal static bool TestGrantsNextReward;

    public static void InitSdk(object activity, string appId, IInitResultListener listener) => listener?.OnSuccess();
    public static void PreLoadReward(object activity, string adId) { }
    public static void PreLoadHorizontalInsert(object activity, string adId) { }

    public static void ShowReward(object activity, IRewardListener listener)
    {
        if (listener == null) return;
        if (!Consume()) { listener.OnError("no_ad", "no ad available"); return; }
        listener.OnShow("test");
        listener.OnVideoStart();
        listener.OnVideoEnd("test");
        listener.OnReward("test", 1);
        listener.OnClose("test");
    }

    public static void ShowHorizontalInsert(IInsertListener listener)
    {
        if (listener == null) return;
        if (!Consume()) { listener.OnError("no_ad", "no ad available"); return; }
        listener.OnShow();
        listener.OnClose();
    }

    static bool Consume()
    {
        bool grant = TestGrantsNextReward;
        TestGrantsNextReward = false;
        return grant;
    }
}
