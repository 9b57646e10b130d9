/*
 * Drives the game library and the game shop through a Scene. Each test starts a fresh scene on its
 * own prefs file, feeds it text commands (a script method, a tile press, or a wait in simulated
 * seconds) and then reads panel positions, texts and game fields. Buying goes through
 * Play.BuyGame, which opens the shop, presses a listed tile and confirms. Restart quits and starts
 * again on the same prefs file, so the persistence tests read back what the first scene saved.
 * Random rolls are checked as ranges.
 */
using System.Linq;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Shorthand for the i-th info text of the game info panel (0 percent, 1 rounds, 2 name, 3 disk
    /// fill in the library).
    /// </summary>
    static Text Info(Scene s, int i) => s.GameB.GameInt[i];
    /// <summary>
    /// Solves a sum shown as digits, one operator sign and digits: "12-5" gives groups 12, "-" and
    /// 5, so 7. Any sign other than + and - is taken as a product. Text that does not match leaves
    /// the groups empty, and int.Parse throws.
    /// </summary>
    static int Answer(string sum)
    {
        var m = Regex.Match(sum, @"^(\d+)(.)(\d+)$");
        int a = int.Parse(m.Groups[1].Value), b = int.Parse(m.Groups[3].Value);
        return m.Groups[2].Value == "+" ? a + b : m.Groups[2].Value == "-" ? a - b : a * b;
    }

    [Fact]
    public void GameShopListsAtMostFourUnboughtGames()
    {
        var s = Play.Start();
        // Opening the game shop moves PanelInfoGame[2] onto the screen and lists the first four
        // unbought games under PanelInfoGame[3].
        s.Run("GameB OpenShopGame 0");
        Assert.Equal(new Vector2(0, 0), s.GameB.PanelInfoGame[2].transform.anchoredPosition);
        Assert.Equal(new[] { "Тетрис", "Гонки", "Шутер", "Стратегия" }, s.Tiles().Select(t => t.InfoBasa[0].text));
        // The third tile, Шутер, shows its price, its disk size and the video memory it needs.
        Assert.Equal(new[] { "800", "30 Gb", "1024 Mb" }, s.Tiles()[2].InfoBasa.Skip(1).Select(t => t.text));
        s.Run("GameB OpenShopGame 1");
        // Closing the shop removes its tiles.
        Assert.Empty(s.Tiles());
        s.BuyGame(0);
        s.Run("GameB OpenShopGame 0");
        // With Тетрис bought, the list shifts by one and the fifth game appears. The filter leaves
        // out the new library tile, which Tiles also returns.
        Assert.Equal(new[] { "Гонки", "Шутер", "Стратегия", "Ролевая игра" }, s.Tiles().Where(t => t.transform.parent == s.GameB.PanelInfoGame[3].transform).Select(t => t.InfoBasa[0].text));
    }

    [Fact]
    public void BuyingAGameTakesMoneyAndDiskAndAddsATile()
    {
        var s = Play.Start();
        s.Run("GameB OpenShopGame 0");
        // Tile 1 is Гонки; its buy panel shows the name in capitals and its price.
        s.Press(s.GameB.PanelInfoGame[3], 1);
        Assert.True(s.GameB.PanelInfoGame[4].activeSelf);
        Assert.Equal(new[] { "ГОНКИ", "300" }, s.GameB.ShopInfo.Select(t => t.text));
        // BuyGame 2 closes the buy panel without buying, so the tile has to be pressed again.
        s.Run("GameB BuyGame 2");
        Assert.False(s.GameB.PanelInfoGame[4].activeSelf);
        s.Press(s.GameB.PanelInfoGame[3], 1);
        s.Run("GameB BuyGame 1");
        Assert.False(s.GameB.PanelInfoGame[4].activeSelf);
        // 5000 start money minus the 300 price. Гонки takes 10 of the 100 disk, hence a fill of
        // 0.1.
        Assert.Equal(4700, (int)s.Main.MoneyS);
        Assert.Equal(10, (int)s.Main.MinDisk);
        Assert.Equal(0.1f, s.GameB.GameProcent[2].fillAmount, 3);
        var game = s.GameB.GameBasa[1];
        Assert.Equal(1, (int)game.CheckBuy);
        Assert.InRange((int)game.GameGET, 4, 14);
        Assert.InRange((int)game.GameDOSGET, 10, 34);
        // The bought game gets exactly one tile in the library panel, with its name in capitals,
        // and leaves the shop list.
        var tile = s.Tiles().Single(t => t.transform.parent == s.GameB.PanelPrefab[0].transform);
        Assert.Equal("ГОНКИ", tile.InfoBasa[0].text);
        Assert.DoesNotContain(s.Tiles(), t => t.transform.parent == s.GameB.PanelInfoGame[3].transform && t.InfoBasa[0].text == "Гонки");
    }

    [Fact]
    public void LibraryOpensWithTheDiskFillAndSwitchesTabs()
    {
        var s = Play.Start();
        s.BuyGame(0);
        // With Тетрис bought, 0.02 × 50 = 1 unit of disk in use, so the library shows a fill of
        // 0.02 and "2%".
        s.Main.MaxDisk = 50;
        s.Run("GameB GameOpen 1");
        Assert.Equal(new Vector2(0, -110), s.GameB.PanelsGame[0].transform.anchoredPosition);
        Assert.Equal(0.02f, s.GameB.GameProcent[2].fillAmount, 3);
        Assert.Equal("2%", Info(s, 3).text);
        foreach (int tab in new[] { 3, 4, 2 })
        {
            s.Run("GameB GameOpen " + tab);
            // Tabs 2, 3 and 4 each turn on PanelsGame[1], [2] or [3] in turn, and only that one.
            Assert.Equal(new[] { tab == 2, tab == 3, tab == 4 }, s.GameB.PanelsGame.Skip(1).Select(p => p.activeSelf));
        }
        string saved = ObscuredPrefs.GetString("SaveGame");
        // A 181-second round ends before the library is closed with GameOpen 5. By then, the saved
        // games string differs from the one read before the round.
        s.Do("GameB PlayGame 0", "wait 181", "GameB GameOpen 5");
        Assert.Equal(new Vector2(1200, -110), s.GameB.PanelsGame[0].transform.anchoredPosition);
        Assert.NotEqual(saved, ObscuredPrefs.GetString("SaveGame"));
    }

    [Fact]
    public void GameInfoShowsProgressThePlayButtonAndThePc()
    {
        var s = Play.Start();
        // Buys the first video card (category 2 of the hardware shop, BuyGame 3 closing the
        // panel), which later shows as "1 Gb" on the PC panel.
        s.Do("Shop OpenShop 1", "Shop OpenCategoria 2", "tile 0 OpenInfo", "Shop BuyGame 1", "Shop BuyGame 3");
        s.BuyGame(0);
        var game = s.GameB.GameBasa[0];
        s.Press(s.GameB.PanelPrefab[0]);
        Assert.Equal(new Vector2(0, 0), s.GameB.PanelInfoGame[0].transform.anchoredPosition);
        // A fresh game shows 0%, zero of its GameDOSGET rounds, and its name.
        Assert.Equal(new[] { "0%", "0/" + game.GameDOSGET, "Тетрис" }, s.GameB.GameInt.Take(3).Select(t => t.text));
        Assert.True(s.GameB.PanelInfoGame[1].activeSelf);
        Assert.True(s.GameB.PanelInfoGame[1].GetComponent<Button>().interactable);
        Assert.Equal("ПРОИТИ ИГРУ", s.GameB.PanelInfoGame[1].GetComponentInChildren<Text>().text);
        // OCInfoGame 1 slides the info panel off to x 1200.
        s.Run("GameB OCInfoGame 1");
        Assert.Equal(new Vector2(1200, 0), s.GameB.PanelInfoGame[0].transform.anchoredPosition);
        // A game with a recorded playthrough has no play button.
        s.Record();
        s.Press(s.GameB.PanelPrefab[0]);
        // The recording counts one playthrough. With GameGET 8, (int)(100f / 8) = 12, so "12%".
        Assert.Equal((int)(100f / game.GameGET) + "%", Info(s, 0).text);
        Assert.False(s.GameB.PanelInfoGame[1].activeSelf);
        s.Run("GameB OCInfoGame 2");
        // OCInfoGame 2 opens the PC panel, and OCInfoGame 3 moves it to x 3600.
        Assert.Equal(new Vector2(0, 0), s.GameB.PanelInfoGame[6].transform.anchoredPosition);
        Assert.Equal("1 Gb", s.GameB.InfoIntPC[1].text);
        Assert.Equal("", s.GameB.InfoIntPC[2].text);
        s.Run("GameB OCInfoGame 3");
        Assert.Equal(new Vector2(3600, 0), s.GameB.PanelInfoGame[6].transform.anchoredPosition);
    }

    [Fact]
    public void ARoundEndsInACompletionAchievementsAndXp()
    {
        var s = Play.Start();
        s.BuyGame(0);
        var game = s.GameB.GameBasa[0];
        // Integer division: with GameDOSGET 20 and GameGET 6, per is 3, so one round may add 2 to
        // 5 rounds.
        int per = game.GameDOSGET / game.GameGET;
        s.Run("GameB PlayGame 0");
        Assert.True(s.GameB.PanelInfoGame[5].activeSelf);
        Assert.Equal("Тетрис", s.GameB.PrimerText[8].text);
        // Slots 0 to 5 hold the answer choices and slot 6 holds the sum. Slot 7 is the countdown
        // and slot 8 the game name.
        Assert.All(s.GameB.PrimerText.Take(7), t => Assert.NotEqual("", t.text));
        // The timer starts at 181, so 180 seconds leave one second, and the next ends the round.
        s.Run("wait 180");
        Assert.Equal("ОСТАЛОСЬ 1 СЕК", s.GameB.PrimerText[7].text);
        s.Run("wait 1");
        Assert.False(s.GameB.PanelInfoGame[5].activeSelf);
        Assert.Equal(1, (int)game.GameCOMPLETED);
        Assert.InRange((int)game.GameDOSCOMPLETED, per - 1, per + 2);
        Assert.InRange((int)s.Main.MinXP, 5, 19);
        // After the round, the info panel is back on screen.
        Assert.Equal(new Vector2(0, 0), s.GameB.PanelInfoGame[0].transform.anchoredPosition);
    }

    [Fact]
    public void ARightAnswerTakesThreeSecondsAndAWrongOneAddsOne()
    {
        var s = Play.Start();
        s.BuyGame(0);
        s.Run("GameB PlayGame 0");
        // PlayGame asks the first sum with a wrong answer: 180 + 1.
        Assert.Equal(181, s.GameB.IntTimer);
        for (int round = 0; round != 10; round++)
        {
            string answer = Answer(s.GameB.PrimerText[6].text).ToString();
            var slots = Enumerable.Range(0, 6).Where(i => s.GameB.PrimerText[i].text == answer).ToList();
            // Exactly one of the six slots holds the right answer.
            int right = Assert.Single(slots);
            int timer = s.GameB.IntTimer;
            // Even rounds press the right slot. Odd rounds press the next slot, wrapping 5 to 0,
            // which cannot hold the answer.
            s.Run("GameB PrimerPlay " + (round % 2 == 0 ? right : (right + 1) % 6));
            Assert.Equal(round % 2 == 0 ? timer - 3 : timer + 1, s.GameB.IntTimer);
        }
    }

    [Fact]
    public void GamesAreKeptAcrossRestarts()
    {
        var s = Play.Start();
        s.BuyGame(0);
        // 200 seconds cover the whole 181-second round.
        s.Do("GameB PlayGame 0", "wait 200");
        var before = s.GameB.GameBasa[0];
        s = s.Restart();
        var game = s.GameB.GameBasa[0];
        Assert.Equal(new[] { 1, 1, (int)before.GameGET, (int)before.GameDOSGET, (int)before.GameDOSCOMPLETED },
            new[] { (int)game.CheckBuy, (int)game.GameCOMPLETED, (int)game.GameGET, (int)game.GameDOSGET, (int)game.GameDOSCOMPLETED });
        // After the restart, the library rebuilds a single tile, in capitals, in the first library
        // panel.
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
        // 50 is below the price of Тетрис.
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
        // None of the three refusals takes money or disk, or marks a game bought.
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
        // A finished game's tile leaves the first library panel for PanelPrefab[2], and its play
        // button is disabled.
        Assert.Equal(s.GameB.PanelPrefab[2].transform, Assert.Single(s.Tiles()).transform.parent);
        s.Press(s.GameB.PanelPrefab[2]);
        Assert.False(s.GameB.PanelInfoGame[1].GetComponent<Button>().interactable);
        Assert.Equal("ИГРА ПРОИДЕНА", s.GameB.PanelInfoGame[1].GetComponentInChildren<Text>().text);
        s = s.Restart();
        Assert.Equal(s.GameB.PanelPrefab[2].transform, Assert.Single(s.Tiles()).transform.parent);
    }

    [Fact]
    public void BoughtHeadphonesAddTheirXpToClicksRoundsAndRecordings()
    {
        var s = Play.Start();
        // Shop 2, category 2 is headphones.
        s.Do("Shop OpenShop 2", "Shop OpenCategoria 2");
        // Each buy removes the bought tier, so tile 0 is the next pair every time.
        for (int i = 0; i != 3; i++) s.Do("tile 0 OpenInfo", "Shop BuyGame 1");
        s.Run("Shop BuyGame 3");
        Assert.Equal(3, (int)s.Shop.NaushInt);
        // The last pair gives 6 XP more: clicks 10..19, rounds and recordings 5..19, each + 6.
        for (int i = 0; i != 30; i++) s.Run("click");
        Assert.InRange((int)s.Main.MinXP, 16, 25);
        int xp = s.Main.MinXP;
        // The recording and the round are measured separately from the XP held before each.
        s.BuyGame(0);
        s.Record();
        Assert.InRange(s.Main.MinXP - xp, 11, 25);
        xp = s.Main.MinXP;
        s.Do("GameB PlayGame 0", "wait 200");
        Assert.InRange(s.Main.MinXP - xp, 11, 25);
    }
}
