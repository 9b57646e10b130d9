using Xunit;

public class WorksTests
{
    [Fact]
    public void OnlineIncomeIsPaidEveryMinute()
    {
        var s = Play.Start();
        int money = s.Main.MoneyS;
        s.Run("wait 59");
        Assert.Equal(money, (int)s.Main.MoneyS);
        s.Run("wait 1");
        // Курьер: 100..150 a minute, the max left out, no bonus.
        Assert.InRange(s.Main.MoneyS - money, 100, 149);
        s.Run("wait 60");
        Assert.InRange(s.Main.MoneyS - money, 200, 298);
    }
}
