using System.Linq;
using Xunit;

public class GameTests
{
    [Fact]
    public void LibraryIsBuiltAtStartFromTheOwnedGames()
    {
        var s = Play.Start();
        s.BuyGame(0);
        s = s.Restart();
        var tile = Assert.Single(s.Tiles());
        Assert.Equal(s.GameB.PanelPrefab[0].transform, tile.transform.parent);
        Assert.Equal("ТЕТРИС", tile.InfoBasa[0].text);
        // The colour counters are ready for the next purchase.
        s.BuyGame(0);
        Assert.Equal(2, s.Tiles().Count(t => t.transform.parent == s.GameB.PanelPrefab[0].transform));
    }

    [Fact]
    public void GamePurchaseRefusesForMoneyDiskAndVideoMemory()
    {
        var s = Play.Start();
        string error = s.Shop.ErrorText.text;
        s.Main.MoneyS = 50;
        s.BuyGame(0);
        Assert.Equal("ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ", s.Shop.ErrorText.text);
        // Стратегия: exactly its price, but 120 Gb on a 100 Gb disk.
        s.Main.MoneyS = 1500;
        s.BuyGame(3);
        Assert.Equal("НА ЖЕСТКОМ ДИСКЕ НЕДОСТАТОЧНО МЕСТА", s.Shop.ErrorText.text);
        // Шутер needs 1024 Mb, a PC without a video card has 256.
        s.BuyGame(2);
        Assert.Equal("НА ВАШЕМ ПК НЕДОСТАТОЧНО ВИДЕОПАМЯТИ", s.Shop.ErrorText.text);
        Assert.Equal(1500, (int)s.Main.MoneyS);
        Assert.Equal(0, (int)s.Main.MinDisk);
        Assert.DoesNotContain(s.GameB.GameBasa, g => g.CheckBuy == 1);
    }

    [Fact]
    public void FinishedGameStaysFinishedAndItsTileMoves()
    {
        var s = Play.Start();
        s.BuyGame(0);
        var game = s.GameB.GameBasa[0];
        while (game.GameCOMPLETED != game.GameGET) s.Do("GameB PlayGame 0", "wait 200");
        Assert.Equal(s.GameB.PanelPrefab[2].transform, Assert.Single(s.Tiles()).transform.parent);
        s.Press(s.GameB.PanelPrefab[2]);
        Assert.False(s.GameB.PanelInfoGame[1].GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.Equal("ИГРА ПРОИДЕНА", s.GameB.PanelInfoGame[1].GetComponentInChildren<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void BoughtHeadphonesAddTheirXpToClicksRoundsAndRecordings()
    {
        var s = Play.Start();
        s.Do("Shop OpenShop 2", "Shop OpenCategoria 2");
        for (int i = 0; i != 3; i++) s.Do("tile 0 OpenInfo", "Shop BuyGame 1");
        s.Run("Shop BuyGame 3");
        Assert.Equal(3, (int)s.Shop.NaushInt);
        // The last pair gives 6 XP more: clicks 10..19, rounds and recordings 5..19, each + 6.
        for (int i = 0; i != 30; i++) s.Run("click");
        Assert.InRange((int)s.Main.MinXP, 16, 25);
        int xp = s.Main.MinXP;
        s.BuyGame(0);
        s.Do("Youtube OpenYoutube 2");
        s.Press(s.Youtube.YoutubeP[2]);
        s.Do("Youtube OCInfoGame 2", "wait 300");
        Assert.InRange(s.Main.MinXP - xp, 11, 25);
        xp = s.Main.MinXP;
        s.Do("GameB PlayGame 0", "wait 200");
        Assert.InRange(s.Main.MinXP - xp, 11, 25);
    }
}
