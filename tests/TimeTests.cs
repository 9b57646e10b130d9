using Xunit;

public class TimeTests
{
    [Fact]
    public void TimeAwayPaysOwnedBusinessesAndTheChannelForTheHours()
    {
        var s = Play.Start();
        s.Do("Youtube OpenYoutube 0", "type Канал", "Youtube NamePanel");
        s.BuyGame(0);
        s.Do("Youtube OpenYoutube 2");
        s.Press(s.Youtube.YoutubeP[2]);
        s.Do("Youtube OCInfoGame 2", "wait 215");
        int money = s.Main.MoneyS, views = s.Youtube.LPY[0].Prosmotri;
        s = s.Restart(() => { Play.SetAway("Last", 10); Play.SetAway("YouTime", 10); });
        // Ларёк, the one owned: 100 an hour. The video: a 100..199 roll times 1 + 10 hours.
        Assert.Equal(money + 1000, (int)s.Main.MoneyS);
        Assert.InRange(s.Youtube.LPY[0].Prosmotri - views, 1100, 2189);
        Assert.Equal(1, s.Rek.CheckInternet);
    }
}
