/*
 * Drives the jobs: online pay each simulated minute, the panel for the player's level, the paid
 * upgrade that raises every job's ranges, pay and a save every thirtieth click, an ad every 121
 * clicks, and keeping the job data across a restart.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class WorksTests
{
    [Fact]
    public void OnlineIncomeIsPaidEveryMinute()
    {
        var s = Play.Start();
        int money = s.Main.MoneyS;
        // Nothing is paid before the sixtieth second, and the first pay comes with it.
        s.Run("wait 59");
        Assert.Equal(money, (int)s.Main.MoneyS);
        s.Run("wait 1");
        // Курьер: 100..150 a minute, the max left out, no bonus.
        Assert.InRange(s.Main.MoneyS - money, 100, 149);
        s.Run("wait 60");
        // Two minutes give two rolls of 100 to 149.
        Assert.InRange(s.Main.MoneyS - money, 200, 298);
    }

    [Fact]
    public void WorksPanelShowsTheJobForThePlayersLevel()
    {
        var s = Play.Start();
        s.Run("Works OpenWorks 0");
        Assert.Equal(new Vector2(0, -110), s.Works.WorksPanel.transform.anchoredPosition);
        // The texts are job name, online range, click range, level and upgrade price.
        Assert.Equal(new[] { "Курьер", "100-150", "50-100", "УРОВЕНЬ: 1", "1000" }, s.Works.TextWorks.Take(5).Select(t => t.text));
        // At level 4, the panel shows another job.
        s.Main.LvlGame = 4;
        s.Run("Works OpenWorks 0");
        Assert.Equal(new[] { "Программист", "200-300", "100-200" }, s.Works.TextWorks.Take(3).Select(t => t.text));
        s.Run("Works OpenWorks 1");
        // OpenWorks 1 moves the panel off to x -1200.
        Assert.Equal(new Vector2(-1200, -110), s.Works.WorksPanel.transform.anchoredPosition);
    }

    [Fact]
    public void UpgradePaysAndRaisesTheLevelThePriceAndEveryJob()
    {
        var s = Play.Start();
        var before = s.Works.WorksCheck.Select(w => new[] { (int)w.MinOnline, (int)w.MaxOnline, (int)w.MinClick, (int)w.MaxClick }).ToList();
        s.Run("Works BuyUP 0");
        // 5000 minus the 1000 upgrade price. The price then rises to 1150.
        Assert.Equal(4000, (int)s.Main.MoneyS);
        Assert.Equal(2, (int)s.Works.LvlWorks);
        Assert.Equal(1150, (int)s.Works.PriceUP);
        Assert.Equal("УРОВЕНЬ: 2", s.Works.TextWorks[3].text);
        for (int i = 0; i != before.Count; i++)
        {
            var w = s.Works.WorksCheck[i];
            // Each job gains 5 to 14 on its online bounds and 5 to 9 on its click bounds.
            Assert.InRange(w.MinOnline - before[i][0], 5, 14);
            Assert.InRange(w.MaxOnline - before[i][1], 5, 14);
            Assert.InRange(w.MinClick - before[i][2], 5, 9);
            Assert.InRange(w.MaxClick - before[i][3], 5, 9);
        }
        // One short of the new price, so the upgrade is refused and nothing changes.
        s.Main.MoneyS = 1149;
        s.Run("Works BuyUP 0");
        Assert.Equal(1149, (int)s.Main.MoneyS);
        Assert.Equal(2, (int)s.Works.LvlWorks);
    }

    [Fact]
    public void EveryThirtiethClickPaysAndSaves()
    {
        var s = Play.Start();
        for (int i = 0; i != 29; i++) s.Run("click");
        Assert.Equal(5000, (int)s.Main.MoneyS);
        // Before the thirtieth click nothing is paid and nothing is saved yet.
        Assert.Equal("ОСТАЛСЯ 1 КЛИК", s.Works.TextWorks[5].text);
        Assert.Equal("", ObscuredPrefs.GetString("SaveMain"));
        s.Run("click");
        // The thirtieth click pays 50 to 99 money and 10 to 19 XP, resets the count to 30, leaves
        // the scale at 1 and writes SaveMain.
        Assert.InRange(s.Main.MoneyS - 5000, 50, 99);
        Assert.InRange((int)s.Main.MinXP, 10, 19);
        Assert.Equal("ОСТАЛОСЬ 30 КЛИК(ОВ)", s.Works.TextWorks[5].text);
        Assert.Equal(new Vector2(1, 1), s.Works.transform.localScale);
        Assert.NotEqual("", ObscuredPrefs.GetString("SaveMain"));
    }

    [Fact]
    public void AnAdComesWithEvery121stClick()
    {
        var s = Play.Start();
        for (int i = 0; i != 120; i++) s.Run("click");
        // The ad comes on the 121st click, and again 121 clicks later.
        Assert.Equal(0, s.Rek.Shown);
        s.Run("click");
        Assert.Equal(1, s.Rek.Shown);
        for (int i = 0; i != 121; i++) s.Run("click");
        Assert.Equal(2, s.Rek.Shown);
    }

    [Fact]
    public void WorksAreKeptAcrossRestarts()
    {
        var s = Play.Start();
        s.Run("Works BuyUP 0");
        var ranges = s.Works.WorksCheck.Select(w => w.MinOnline + "-" + w.MaxOnline + "/" + w.MinClick + "-" + w.MaxClick).ToList();
        s = s.Restart();
        Assert.Equal(2, (int)s.Works.LvlWorks);
        Assert.Equal(1150, (int)s.Works.PriceUP);
        // Every job's ranges come back as they were saved.
        Assert.Equal(ranges, s.Works.WorksCheck.Select(w => w.MinOnline + "-" + w.MaxOnline + "/" + w.MinClick + "-" + w.MaxClick));
        // A list of other than three jobs keeps the level, price and chosen job.
        s.Works.WorksCheck.Add(new Work { MinOnline = 7, MaxOnline = 8, MinClick = 9, MaxClick = 10 });
        // Upgrading once more gives level 3 and a price of 1315. A save and load with four jobs
        // keeps the level, the price and CheckWork 0.
        s.Do("Works BuyUP 0", "Works SaveStringWorks", "Works LoadStringWorks");
        Assert.Equal((3, 1315, 0), ((int)s.Works.LvlWorks, (int)s.Works.PriceUP, (int)s.Works.CheckWork));
    }
}
