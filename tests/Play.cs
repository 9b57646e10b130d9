using System;
using System.Globalization;
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's scene as the example does, on a prefs file of the test's own.</summary>
static class Play
{
    static readonly TimeServer Server = new TimeServer();

    public static Scene Start(string timeUrl = null, string prefs = null)
    {
        ObscuredPrefs.FilePath = prefs ?? Path.GetTempFileName();
        var s = Scene.Build(timeUrl ?? Server.Url);
        s.Start();
        return s;
    }

    /// <summary>Quits, lets `away` change the prefs, and starts again on the same file.</summary>
    public static Scene Restart(this Scene s, Action away = null)
    {
        s.Quit();
        away?.Invoke();
        return Start(prefs: ObscuredPrefs.FilePath);
    }

    public static void Do(this Scene s, params string[] commands)
    {
        foreach (var c in commands) s.Run(c);
    }

    /// <summary>Presses the k-th tile that stands in that panel, with the `tile` command.</summary>
    public static void Press(this Scene s, GameObject panel, int k = 0)
    {
        var tiles = s.Tiles();
        s.Run("tile " + tiles.IndexOf(tiles.Where(t => t.transform.parent == panel.transform).ElementAt(k)) + " OpenInfo");
    }

    /// <summary>Buys the k-th game listed in the game shop.</summary>
    public static void BuyGame(this Scene s, int k = 0)
    {
        s.Run("GameB OpenShopGame 0");
        s.Press(s.GameB.PanelInfoGame[3], k);
        s.Do("GameB BuyGame 1", "GameB OpenShopGame 1");
    }

    /// <summary>Records a video of the k-th recordable game, to its end.</summary>
    public static void Record(this Scene s, int k = 0)
    {
        s.Run("Youtube OpenYoutube 2");
        s.Press(s.Youtube.YoutubeP[2], k);
        s.Run("Youtube OCInfoGame 2");
        s.Run("wait " + s.Youtube.IntYouTube);
    }

    public static void SetAway(string key, double hours) =>
        ObscuredPrefs.SetString(key, DateTime.Now.AddHours(-hours).ToString("yyyy/M/d/H/m/s", CultureInfo.InvariantCulture));
}
