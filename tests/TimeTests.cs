/*
 * Checks the time-away logic on restart, using a local time server. After ten hours away, owned
 * businesses and the channel are paid for those hours. With no answer from the server, the
 * internet flag is off, nothing is paid and the stored leave time is kept. Sclon picks Russian
 * word forms by number.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

public class TimeTests
{
    [Fact]
    public void TimeAwayPaysOwnedBusinessesAndTheChannelForTheHours()
    {
        var s = Play.Start();
        // Names a channel, so the recorded video counts on it.
        s.Do("Youtube OpenYoutube 0", "type Канал", "Youtube NamePanel");
        s.BuyGame(0);
        s.Record();
        int money = s.Main.MoneyS, views = s.Youtube.LPY[0].Prosmotri;
        s = s.Restart(() => { Play.SetAway("Last", 10); Play.SetAway("YouTime", 10); });
        // Ларёк, the one owned: 100 an hour. The video: a 100..199 roll times 1 + 10 hours.
        Assert.Equal(money + 1000, (int)s.Main.MoneyS);
        Assert.InRange(s.Youtube.LPY[0].Prosmotri - views, 1100, 2189);
        Assert.Equal(1, s.Rek.CheckInternet);
    }

    [Fact]
    public void NoServerAnswerTurnsTheInternetOffAndPaysNothing()
    {
        var s = Play.Start();
        s.Quit();
        Play.SetAway("Last", 10);
        string last = ObscuredPrefs.GetString("Last");
        var dead = new TimeServer();
        dead.Stop();
        // Starts on the same prefs against a stopped server.
        s = Play.Start(dead.Url, ObscuredPrefs.FilePath);
        Assert.Equal(0, s.Rek.CheckInternet);
        Assert.Equal(5000, (int)s.Main.MoneyS);
        Assert.Equal(last, ObscuredPrefs.GetString("Last"));
    }

    [Fact]
    public void SclonPicksTheWordForms()
    {
        var s = Play.Start();
        foreach (var (n, forms) in new[] { (1, "день час минута"), (3, "дня часа минуты"), (5, "дней часов минут"), (0, "дней часов минут"),
            (12, "дней часов минут"), (21, "день час минута"), (23, "дня часа минуты") })
        {
            // The same n sets days, hours and minutes. 1 and 21 take the singular, 3 and 23 the
            // few-form, and 0, 5 and 12 the many-form.
            s.Time.Sclon(new TimeSpan(n, n, n, 0));
            Assert.Equal(forms, s.Time.TextDays + " " + s.Time.TextHours + " " + s.Time.TextMinutes);
        }
    }
}
