/*
 * Drives the YouTube channel feature through a scripted scene and checks its panels, labels and
 * counters. Each test builds a fresh scene with Play.Start. Channel is the shared setup: it names
 * the channel and buys game 0, so later tests start with a channel that can record. Commands go in
 * as strings through Run or Do, and "wait" steps pass exact spans of time so countdowns and
 * earnings can be checked. The last test sets counts past int's range and restarts the scene to
 * check that they persist.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class YoutubeTests
{
    /// <summary>
    /// Names the channel before buying the game, the same order the first test walks through step
    /// by step.
    /// </summary>
    static Scene Channel()
    {
        var s = Play.Start();
        s.Do("Youtube OpenYoutube 0", "type Канал", "Youtube NamePanel");
        s.BuyGame(0);
        return s;
    }

    [Fact]
    public void ChannelNeedsANameAndShowsItsCounts()
    {
        var s = Play.Start();
        s.Run("Youtube OpenYoutube 0");
        Assert.Equal(new Vector2(0, -110), s.Youtube.YoutubeP[0].transform.anchoredPosition);
        Assert.True(s.Youtube.YoutubeP[7].activeSelf);
        Assert.Equal(new[] { "0", "0", "0" }, new[] { s.Youtube.PodpisText, s.Youtube.VideoText, s.Youtube.ProsmText }.Select(t => t.text));
        // A name made only of a space leaves the naming panel YoutubeP[7] open; only the non-blank
        // name below closes it.
        s.Do("type  ", "Youtube NamePanel");
        Assert.True(s.Youtube.YoutubeP[7].activeSelf);
        s.Do("type Канал", "Youtube NamePanel");
        Assert.False(s.Youtube.YoutubeP[7].activeSelf);
        Assert.Equal("Канал", s.Youtube.NameChennel.text);
        s.BuyGame(0);
        s.Record();
        // Reopening the channel after one recording shows only the first of the three info panels,
        // matching the single video.
        s.Do("Youtube OpenYoutube 1", "Youtube OpenYoutube 0");
        Assert.Equal(new[] { true, false, false }, s.Youtube.InfoPanels.Select(p => p.activeSelf));
        Assert.Equal("ПРОХОЖДЕНИЕ Тетрис #1", s.Youtube.LPY[0].TextInt[0].text);
        Assert.Equal("1", s.Youtube.VideoText.text);
        s.Run("Youtube OpenYoutube 1");
        Assert.Equal(new Vector2(0, -2000), s.Youtube.YoutubeP[0].transform.anchoredPosition);
    }

    [Fact]
    public void RecordingCountsDownAndAddsTheVideo()
    {
        var s = Channel();
        s.Run("Youtube OpenYoutube 2");
        s.Press(s.Youtube.YoutubeP[2]);
        Assert.Equal(new Vector2(0, 0), s.Youtube.YoutubeP[4].transform.anchoredPosition);
        Assert.Equal(new[] { "0%", "Тетрис" }, new[] { s.Youtube.GameInt[0], s.Youtube.GameInt[2] }.Select(t => t.text));
        Assert.Equal("ПРОИТИ ИГРУ", s.Youtube.YoutubeP[5].GetComponentInChildren<Text>().text);
        // After OCInfoGame 2, the game's tile leaves YoutubeP[2] and the countdown starts at 212
        // seconds.
        s.Run("Youtube OCInfoGame 2");
        Assert.Equal(new Vector2(1200, 0), s.Youtube.YoutubeP[1].transform.anchoredPosition);
        Assert.DoesNotContain(s.Tiles(), t => t.transform.parent == s.Youtube.YoutubeP[2].transform);
        Assert.Equal("ОСТАЛОСЬ 212 СЕК", s.Youtube.InfoVideoText[1].text);
        // Worked through: 212 - 100 leaves 112 seconds while the game is still being played. 90
        // more leave 22, and the label has moved on to editing. The last 22 finish the video.
        s.Run("wait 100");
        Assert.Equal(new[] { "Тетрис", "ОСТАЛОСЬ 112 СЕК", "ПРОХОДИМ ИГРУ" }, s.Youtube.InfoVideoText.Select(t => t.text));
        s.Run("wait 90");
        Assert.Equal("МОНТИРУЕМ ВИДЕО", s.Youtube.InfoVideoText[2].text);
        s.Run("wait 22");
        Assert.Equal(new Vector2(3600, 0), s.Youtube.YoutubeP[6].transform.anchoredPosition);
        // Finishing adds one video, fills LPY slot 0 with game "0" number 1, and raises that
        // game's GameLP to 1.
        Assert.Equal(1L, (long)s.Youtube.VideoGame);
        Assert.Equal(("0", 1), (s.Youtube.LPY[0].ID, s.Youtube.LPY[0].Number));
        Assert.Equal(1, (int)s.GameB.GameBasa[0].GameLP);
        Assert.InRange((int)s.Main.MinXP, 5, 19);
    }

    [Fact]
    public void NewVideosTakeSlotZeroAndShiftTheOlder()
    {
        var s = Channel();
        s.BuyGame(0);
        string Slots() => string.Join(" ", s.Youtube.LPY.Select(v => v.ID + "#" + v.Number));
        // Each recording goes into slot 0 and pushes the others down one slot. Numbers count
        // videos per game ID, so game 0's second video is #2 while game 1's stays #1. Empty slots
        // show an empty ID and 0.
        s.Record(0);
        Assert.Equal("0#1 #0 #0", Slots());
        s.Record(1);
        Assert.Equal("1#1 0#1 #0", Slots());
        s.Record(0);
        Assert.Equal("0#2 1#1 0#1", Slots());
        s.Record(1);
        // Four recordings with three slots push the oldest, 0#1, out.
        Assert.Equal("1#2 0#2 1#1", Slots());
        Assert.Equal(new[] { true, true, true }, s.Youtube.InfoPanels.Select(p => p.activeSelf));
    }

    [Fact]
    public void ChannelEarnsEveryTwoMinutes()
    {
        var s = Channel();
        s.Record();
        var v = s.Youtube.LPY[0];
        var before = new[] { v.Prosmotri, v.Comments, v.Like, v.Dislike, (int)(long)s.Youtube.Podpischiki };
        // One 120-second step is one earning round, so only the range of each gain is asserted.
        s.Run("wait 120");
        // The first tier: views 100..199, subscribers 5..14 + 1..4 per hundred views.
        Assert.InRange(v.Prosmotri - before[0], 100, 199);
        Assert.InRange(v.Comments - before[1], 2, 23);
        Assert.InRange(v.Like - before[2], 10, 38);
        Assert.InRange(v.Dislike - before[3], 1, 16);
        Assert.InRange((long)s.Youtube.Podpischiki - before[4], 6, 18);
        // The total-views label must match the Prosmtri field after earning.
        Assert.Equal(s.Youtube.Prosmtri.ToString(), s.Youtube.ProsmText.text);
    }

    [Fact]
    public void ChannelIsKeptAcrossRestarts()
    {
        var s = Channel();
        s.Record();
        var v = s.Youtube.LPY[0];
        var before = (v.ID, v.Number);
        // 3000000000 and 5000000000 exceed int.MaxValue (2147483647), so they test that the long
        // values survive saving and loading.
        s.Youtube.Podpischiki = 3000000000L;
        s.Youtube.Prosmtri = 5000000000L;
        s = s.Restart();
        // Counts past int's range load, and the channel goes on earning on them.
        Assert.InRange((long)s.Youtube.Podpischiki, 3000000000L, 3100000000L);
        Assert.InRange((long)s.Youtube.Prosmtri, 5000000000L, 5500000000L);
        v = s.Youtube.LPY[0];
        Assert.Equal(before.ID, v.ID);
        Assert.Equal(before.Number, v.Number);
        // After the restart the name panel stays closed, and the name, the video count and the
        // video title come back.
        s.Run("Youtube OpenYoutube 0");
        Assert.False(s.Youtube.YoutubeP[7].activeSelf);
        Assert.Equal(new[] { "Канал", "1" }, new[] { s.Youtube.NameChennel, s.Youtube.VideoText }.Select(t => t.text));
        Assert.Equal("ПРОХОЖДЕНИЕ Тетрис #1", v.TextInt[0].text);
    }
}
