/*
 * Drives the hardware and accessory shops: opening and closing their panels, listing a category,
 * buying in tier order with money checks, and keeping the bought levels across a restart. Tiles
 * are read through Scene.Tiles, and positions through At.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// The panel position the scripts move to show or hide it.
    /// </summary>
    static Vector2 At(GameObject panel) => panel.transform.anchoredPosition;

    [Fact]
    public void ShopPanelsOpenAndClose()
    {
        var s = Play.Start();
        s.Do("Shop OpenShop 0", "Shop OpenShop 1", "Shop OpenShop 2");
        // OpenShop 0 brings the first panel to y -110, and the other two open at the origin.
        Assert.Equal(new[] { new Vector2(0, -110), new Vector2(0, 0), new Vector2(0, 0) }, s.Shop.PanelShop.Select(At));
        s.Do("Shop CloseShop 0", "Shop CloseShop 1", "Shop CloseShop 2");
        // Closing parks every panel at y 2000, with the third also at x -1200.
        Assert.Equal(new[] { new Vector2(0, 2000), new Vector2(0, 2000), new Vector2(-1200, 2000) }, s.Shop.PanelShop.Select(At));
    }

    [Fact]
    public void CategoryListsAtMostFourItemsWithTheirSpecs()
    {
        var s = Play.Start();
        s.Do("Shop OpenShop 1", "Shop OpenCategoria 2");
        Assert.Equal(new Vector2(0, 0), At(s.Shop.ShopBuyPanel[0]));
        Assert.Equal("ВИДЕОКАРТЫ", s.Shop.NamePanel.text);
        // Video cards: three tiers, each listing name, price, memory, a bonus and two
        // descriptions.
        Assert.Equal(3, s.Tiles().Count);
        Assert.Equal(new[] { "Видеокарта Старт", "1000", "1 Gb", "5%", "Видеопамять", "Быстрее игры" }, s.Tiles()[0].InfoBasa.Select(t => t.text));
        // Opened again without closing, the count goes on from three and stops at four.
        s.Run("Shop OpenCategoria 2");
        Assert.Equal(4, s.Tiles().Count);
        // BuyGame 3 closes the category, clears its tiles and parks the panel at y 6000.
        s.Run("Shop BuyGame 3");
        Assert.Empty(s.Tiles());
        Assert.Equal(new Vector2(0, 6000), At(s.Shop.ShopBuyPanel[0]));
        s.Do("Shop OpenShop 2", "Shop OpenCategoria 2");
        Assert.Equal("НАУШНИКИ", s.Shop.NamePanel.text);
        Assert.Equal(new[] { "Наушники Старт", "Наушники Про", "Наушники Ультра" }, s.Tiles().Select(t => t.InfoBasa[0].text));
    }

    [Fact]
    public void BuyingHardwareTakesTheMoneyAndRaisesTheLevel()
    {
        var s = Play.Start();
        // Category 3 of the first shop is hard disks. Pressing tile 0 opens its buy panel.
        s.Do("Shop OpenShop 1", "Shop OpenCategoria 3", "tile 0 OpenInfo");
        Assert.Equal(new Vector2(0, -110), At(s.Shop.ShopBuyPanel[2]));
        Assert.Equal(new[] { "Жесткий диск Старт", "400" }, s.Shop.ShopInfo.Select(t => t.text));
        // BuyGame 2 closes the buy panel without buying.
        s.Run("Shop BuyGame 2");
        Assert.Equal(new Vector2(0, 10000), At(s.Shop.ShopBuyPanel[2]));
        Assert.Equal(0, (int)s.Shop.DiskInt);
        s.Do("tile 0 OpenInfo", "Shop BuyGame 1");
        // 5000 minus the 400 price. The first disk raises MaxDisk from 100 to 250, and the list
        // drops the bought tier.
        Assert.Equal(4600, (int)s.Main.MoneyS);
        Assert.Equal(1, (int)s.Shop.DiskInt);
        Assert.Equal(250, (int)s.Main.MaxDisk);
        Assert.Equal(new Vector2(0, 10000), At(s.Shop.ShopBuyPanel[2]));
        Assert.Equal(new[] { "Жесткий диск Про", "Жесткий диск Ультра" }, s.Tiles().Select(t => t.InfoBasa[0].text));
    }

    [Fact]
    public void HardwareIsRefusedOutOfOrderAndWithoutTheMoney()
    {
        var s = Play.Start();
        // Tile 1 is the second monitor, refused until the first is bought.
        s.Do("Shop OpenShop 1", "Shop OpenCategoria 0", "tile 1 OpenInfo", "Shop BuyGame 1");
        Assert.Equal("ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ", s.Shop.ErrorText.text);
        Assert.Equal(new Vector2(0, -110), At(s.Shop.ShopBuyPanel[3]));
        // BuyGame 4 closes the error panel.
        s.Run("Shop BuyGame 4");
        Assert.Equal(new Vector2(0, 6000), At(s.Shop.ShopBuyPanel[3]));
        // 299 is below the first monitor's price, so money, MonitorInt and the three tiles stay as
        // they were.
        s.Main.MoneyS = 299;
        s.Do("tile 0 OpenInfo", "Shop BuyGame 1");
        Assert.Equal("ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ", s.Shop.ErrorText.text);
        Assert.Equal(299, (int)s.Main.MoneyS);
        Assert.Equal(0, (int)s.Shop.MonitorInt);
        Assert.Equal(3, s.Tiles().Count);
    }

    [Fact]
    public void ShopLevelsAreKeptAcrossRestarts()
    {
        var s = Play.Start();
        // One monitor in shop 1, then two keyboards from category 4 of shop 2.
        s.Do("Shop OpenShop 1", "Shop OpenCategoria 0", "tile 0 OpenInfo", "Shop BuyGame 1", "Shop BuyGame 3");
        s.Do("Shop OpenShop 2", "Shop OpenCategoria 4", "tile 0 OpenInfo", "Shop BuyGame 1", "tile 0 OpenInfo", "Shop BuyGame 1");
        s = s.Restart();
        Assert.Equal(1, (int)s.Shop.MonitorInt);
        Assert.Equal(2, (int)s.Shop.KlavaInt);
        Assert.Equal(0, (int)s.Shop.VideoInt);
        s.Do("Shop OpenShop 1", "Shop OpenCategoria 0");
        // The monitor list resumes after the tier bought before the restart.
        Assert.Equal(new[] { "Монитор Про", "Монитор Ультра" }, s.Tiles().Select(t => t.InfoBasa[0].text));
    }
}
