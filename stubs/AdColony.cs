// Stand-in for the AdColony ad service (the fallback network): not the SDK, only the members that
// src/ calls. A video is available and plays to the end; only a test's own call may say otherwise.
using System;

public static class AdColony
{
    /// <summary>
    /// For tests only: whether a video is available.
    /// </summary>
    public static bool available = true;

    /// <summary>
    /// For tests only: whether the video plays to the end.
    /// </summary>
    public static bool shown = true;

    public static Action OnVideoStarted;
    public static Action<bool> OnVideoFinished;

    public static void Configure(string version, string appId, params string[] zoneIds) { }

    public static bool IsVideoAvailable(string zoneId) { return available; }

    public static void ShowVideoAd(string zoneId)
    {
        OnVideoStarted?.Invoke();
        OnVideoFinished?.Invoke(shown);
    }
}
