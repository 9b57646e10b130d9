/*
 * Checks that CheckXP keeps level 1 at 99 XP and at 130 moves to level 2 with 30 left and a cap of
 * 200, and that these, with the 4700 money and 10 disk left by buying Гонки, survive a restart.
 */
using Xunit;

public class PlayerTests
{
    [Fact]
    public void XpLevelsUpAndThePlayerIsKeptAcrossRestarts()
    {
        var s = Play.Start();
        s.Main.MinXP = 99;
        s.Run("MainScript CheckXP");
        Assert.Equal(1, (int)s.Main.LvlGame);
        s.Main.MinXP = 130;
        s.Run("MainScript CheckXP");
        Assert.Equal(2, (int)s.Main.LvlGame);
        Assert.Equal(30, (int)s.Main.MinXP);
        Assert.Equal(200, (int)s.Main.MaxXP);
        s.BuyGame(1);
        s = s.Restart();
        Assert.Equal(new[] { 4700, 30, 200, 2, 10, 100 },
            new int[] { s.Main.MoneyS, s.Main.MinXP, s.Main.MaxXP, s.Main.LvlGame, s.Main.MinDisk, s.Main.MaxDisk });
    }
}
