// The example does Unity's part: it builds the scene in code with the game's real scripts and
// blank sprites, sends Awake and Start, runs the clock, and turns typed commands into button
// presses. No scene file is written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the objects it creates and the eight scripts that typed commands can reach by their type
/// name.
/// </summary>
public class Scene
{
    /// <summary>
    /// Objects made without a parent. Objects() walks the hierarchy only from these, so anything
    /// that no root reaches never gets Awake, Start or OnApplicationQuit and never shows in State.
    /// </summary>
    public readonly List<GameObject> Roots = new List<GameObject>();
    /// <summary>
    /// Every object made through Panel, in the order it was made. State prints each one with its
    /// anchored position and whether it is hidden.
    /// </summary>
    public readonly List<GameObject> Panels = new List<GameObject>();
    public MainScript Main;
    public Shop Shop;
    public GameB GameB;
    public Biznes Biznes;
    public Works Works;
    public Youtube Youtube;
    public TimeCheck Time;
    public Reklama Rek;

    /// <summary>
    /// One shared sprite used as the icon of every shop item, game and work.
    /// </summary>
    static readonly Sprite Blank = new Sprite { name = "blank" };
    /// <summary>
    /// Six strings, each three numbers split by semicolons. FillData gives the same array to both
    /// GameB and Youtube as textcolor.
    /// </summary>
    static readonly string[] Colors = { "231;76;60", "46;204;113", "52;152;219", "155;89;182", "241;196;15", "230;126;34" };

    /// <summary>
    /// Without a parent the object becomes a root. With one, it is attached without keeping its
    /// world position.
    /// </summary>
    GameObject Obj(string name, GameObject parent = null)
    {
        var g = new GameObject(name);
        if (parent == null) Roots.Add(g);
        else g.transform.SetParent(parent.transform, false);
        return g;
    }

    /// <summary>
    /// Places the object at an anchored position and sets whether it is active. It also records it
    /// in Panels, so State reports it.
    /// </summary>
    GameObject Panel(string name, GameObject parent, float x, float y, bool active = true)
    {
        var g = Obj(name, parent);
        g.transform.anchoredPosition = new Vector2(x, y);
        g.SetActive(active);
        Panels.Add(g);
        return g;
    }

    T Ui<T>(string name, GameObject parent) where T : Component, new() => Obj(name, parent).AddComponent<T>();

    /// <summary>
    /// Makes n children named name[0] to name[n-1]. For example, Many&lt;Text&gt;("Shop.ShopInfo",
    /// 2, p) gives Shop.ShopInfo[0] and Shop.ShopInfo[1].
    /// </summary>
    T[] Many<T>(string name, int n, GameObject parent) where T : Component, new() =>
        Enumerable.Range(0, n).Select(i => Ui<T>(name + "[" + i + "]", parent)).ToArray();

    /// <summary>A prefab: an Image, a GamePrefab with an Icon and n InfoBasa texts. Not in the scene.</summary>
    GameObject Prefab(string name, int texts)
    {
        // Made with new GameObject rather than Obj, so it never enters Roots. It and its Icon and
        // InfoBasa children stay out of Objects(), Tiles() and State().
        var g = new GameObject(name);
        g.AddComponent<Image>();
        var p = g.AddComponent<GamePrefab>();
        p.Icon = Ui<Image>("Icon", g);
        p.InfoBasa = Many<Text>("InfoBasa", texts, g);
        return g;
    }

    /// <summary>Builds the scene; TimeCheck asks timeUrl for the time.</summary>
    public static Scene Build(string timeUrl)
    {
        // Clears the time and coroutines of any earlier scene, so the new scene's clock starts at
        // 0.
        Clock.Reset();
        var s = new Scene();
        // Components and their links must exist before FillData writes starting values into them.
        s.BuildObjects(timeUrl);
        s.FillData();
        return s;
    }

    void BuildObjects(string timeUrl)
    {
        // MainScript, Shop, GameB and Biznes share this one object. Biznes and MainScript find the
        // others with GetComponent on it.
        var cam = Obj("Camera");
        Main = cam.AddComponent<MainScript>();
        Shop = cam.AddComponent<Shop>();
        GameB = cam.AddComponent<GameB>();
        Biznes = cam.AddComponent<Biznes>();
        var canvas = Obj("Canvas");
        Works = Ui<Works>("WorksButton", canvas);
        Youtube = Ui<Youtube>("Youtube", canvas);
        // TimeCheck and Reklama are roots of their own, outside the canvas.
        Time = Ui<TimeCheck>("TimeCheck", null);
        Rek = Ui<Reklama>("Reklama", null);

        // The chained assignment runs right to left and sets each of the four CameraObject fields
        // to the camera's MainScript.
        Shop.CameraObject = GameB.CameraObject = Works.CameraObject = Youtube.CameraObject = Main;
        Shop.WScript = Works;
        GameB.YouS = Youtube;
        Works.rec = Time.rek = Rek;
        Youtube.GB = GameB;
        Youtube.TimeS = Biznes.TimeS = Time;
        Time.CameraObject = Biznes;
        Time.YouS = Youtube;
        Time.TimeUrl = timeUrl;

        // Магазин оборудования
        Shop.PanelShop = new[] { Panel("Shop.PanelShop[0]", canvas, 0, 2000), Panel("Shop.PanelShop[1]", canvas, 0, 2000), Panel("Shop.PanelShop[2]", canvas, -1200, 2000) };
        // ShopBuyPanel[1] is made inside this category panel. GamePrefab.OpenInfo treats a tile as
        // a hardware item only when its parent is ShopBuyPanel[1].
        var category = Panel("Shop.ShopBuyPanel[0]", canvas, 0, 6000);
        Shop.ShopBuyPanel = new[] { category, Panel("Shop.ShopBuyPanel[1]", category, 0, 0), Panel("Shop.ShopBuyPanel[2]", canvas, 0, 10000), Panel("Shop.ShopBuyPanel[3]", canvas, 0, 6000) };
        Shop.NamePanel = Ui<Text>("Shop.NamePanel", category);
        Shop.ShopInfo = Many<Text>("Shop.ShopInfo", 2, Shop.ShopBuyPanel[2]);
        Shop.ErrorText = Ui<Text>("Shop.ErrorText", Shop.ShopBuyPanel[3]);
        Shop.ButtonGame = new GameObject[4];
        // Hardware item template with six InfoBasa texts.
        Shop.prefab = Prefab("ShopItem", 6);

        // Игры
        var library = Panel("GameB.PanelsGame[0]", canvas, 1200, -110);
        GameB.PanelsGame = new[] { library, Panel("GameB.PanelsGame[1]", library, 0, 0), Panel("GameB.PanelsGame[2]", library, 0, 0, false), Panel("GameB.PanelsGame[3]", library, 0, 0, false) };
        // Only PanelsGame[1] to [3] get a ScrollRect. PanelsGame[0] is the library panel that
        // holds them.
        for (int i = 1; i != 4; i++) GameB.PanelsGame[i].AddComponent<ScrollRect>();
        // PanelPrefab[i] sits inside PanelsGame[i+1]. GamePrefab.Complited moves a tile from
        // PanelPrefab[0] to PanelPrefab[2].
        GameB.PanelPrefab = Enumerable.Range(0, 3).Select(i => Panel("GameB.PanelPrefab[" + i + "]", GameB.PanelsGame[i + 1], 0, 0)).ToArray();
        var info = Panel("GameB.PanelInfoGame[0]", canvas, 1200, 0);
        var play = Ui<Button>("GameB.PanelInfoGame[1]", info).gameObject;
        Ui<Text>("PlayButtonText", play);
        var gameShop = Panel("GameB.PanelInfoGame[2]", canvas, 2400, 0);
        var pc = Panel("GameB.PanelInfoGame[6]", canvas, 3600, 0);
        // PanelInfoGame[3] lies inside the game shop panel, and OpenInfo sends tiles found there
        // to GameB.BuyGame. The pc panel is made earlier but placed last, at index 6.
        GameB.PanelInfoGame = new[] { info, play, gameShop, Panel("GameB.PanelInfoGame[3]", gameShop, 0, 0),
            Panel("GameB.PanelInfoGame[4]", canvas, 0, 0, false), Panel("GameB.PanelInfoGame[5]", canvas, 0, 0, false), pc };
        GameB.ShopInfo = Many<Text>("GameB.ShopInfo", 2, GameB.PanelInfoGame[4]);
        GameB.GameProcent = new[] { Ui<Image>("GameB.GameProcent[0]", info), Ui<Image>("GameB.GameProcent[1]", info), Ui<Image>("GameB.GameProcent[2]", library) };
        GameB.GameInt = new[] { Ui<Text>("GameB.GameInt[0]", info), Ui<Text>("GameB.GameInt[1]", info), Ui<Text>("GameB.GameInt[2]", info), Ui<Text>("GameB.GameInt[3]", library) };
        GameB.PrimerText = Many<Text>("GameB.PrimerText", 9, GameB.PanelInfoGame[5]);
        // InfoPCSprite[0] goes in the library panel; indices 1 to 6 go in the pc panel.
        GameB.InfoPCSprite = Enumerable.Range(0, 7).Select(i => Ui<Image>("GameB.InfoPCSprite[" + i + "]", i == 0 ? library : pc)).ToArray();
        GameB.InfoIntPC = Many<Text>("GameB.InfoIntPC", 6, pc);
        var tile = Prefab("GameTile", 1);
        // A bare GamePrefab with no Image, Icon or texts, whose CameraObject is GameB. Like the
        // other prefabs, it is not in Roots.
        var completer = new GameObject("GameB.prefab[2]");
        completer.AddComponent<GamePrefab>().CameraObject = GameB;
        // Slot 0 is the one-text game tile, slot 1 the four-text game shop item, slot 2 the bare
        // completer.
        GameB.prefab = new[] { tile, Prefab("GameShopItem", 4), completer };

        // Работа
        Works.WorksPanel = Panel("Works.WorksPanel", canvas, -1200, -110);
        // TextWorks gets five texts on the works panel plus a sixth, index 5, on the Works object
        // itself.
        Works.Icons = new[] { Ui<Image>("Works.Icons[0]", Works.WorksPanel).gameObject, Ui<Image>("Works.Icons[1]", Works.WorksPanel).gameObject };
        Works.TextWorks = Many<Text>("Works.TextWorks", 5, Works.WorksPanel).Append(Ui<Text>("Works.TextWorks[5]", Works.gameObject)).ToArray();

        // YouTube
        var channel = Panel("Youtube.YoutubeP[0]", canvas, 0, -2000);
        // YoutubeP[2] is made inside the scroll panel, YoutubeP[3]. OpenInfo routes tiles under
        // YoutubeP[2] to Youtube.OCInfoGame.
        var list = Panel("Youtube.YoutubeP[1]", canvas, 1200, 0);
        var scroll = Panel("Youtube.YoutubeP[3]", list, 0, 0);
        scroll.AddComponent<ScrollRect>();
        var youInfo = Panel("Youtube.YoutubeP[4]", canvas, 2400, 0);
        var record = Ui<Button>("Youtube.YoutubeP[5]", youInfo).gameObject;
        Ui<Text>("RecordButtonText", record);
        Youtube.YoutubeP = new[] { channel, list, Panel("Youtube.YoutubeP[2]", scroll, 0, 0), scroll, youInfo, record,
            Panel("Youtube.YoutubeP[6]", canvas, 3600, 0), Panel("Youtube.YoutubeP[7]", canvas, 0, 0, false) };
        Youtube.InfoVideoText = Many<Text>("Youtube.InfoVideoText", 3, Youtube.YoutubeP[6]);
        Youtube.NameChennel = Ui<Text>("Youtube.NameChennel", channel);
        Youtube.PodpisText = Ui<Text>("Youtube.PodpisText", channel);
        Youtube.VideoText = Ui<Text>("Youtube.VideoText", channel);
        Youtube.ProsmText = Ui<Text>("Youtube.ProsmText", channel);
        Youtube.NameCheckText = Ui<Text>("Youtube.NameCheckText", Youtube.YoutubeP[7]);
        // Three hidden panels stacked at y 0, -200 and -400 inside the channel panel.
        Youtube.InfoPanels = Enumerable.Range(0, 3).Select(i => Panel("Youtube.InfoPanels[" + i + "]", channel, 0, -200 * i, false)).ToArray();
        // One YouVideo per info panel, each with five texts and an icon placed in that panel.
        Youtube.LPY = Youtube.InfoPanels.Select((p, i) => new YouVideo { TextInt = Many<Text>("Youtube.LPY[" + i + "].TextInt", 5, p), Icon = Ui<Image>("Youtube.LPY[" + i + "].Icon", p) }).ToList();
        Youtube.GameProcent = Many<Image>("Youtube.GameProcent", 2, youInfo);
        Youtube.GameInt = Many<Text>("Youtube.GameInt", 3, youInfo);
        // Youtube reuses the very same tile object that is GameB.prefab[0].
        Youtube.prefab = new[] { tile };
    }

    void FillData()
    {
        // These are only starting values. FillData runs inside Build, before Start sends Awake, so
        // a saved line that MainScript.Awake loads replaces them.
        Main.MoneyS = 5000;
        Main.LvlGame = 1;
        Main.MaxXP = 100;
        Main.MaxDisk = 100;
        GameB.textcolor = Youtube.textcolor = Colors;
        // Three word forms for each unit, handed to TimeCheck.
        Time.checkD = new[] { "день", "дня", "дней" };
        Time.checkH = new[] { "час", "часа", "часов" };
        Time.checkM = new[] { "минута", "минуты", "минут" };

        string[] grade = { "Старт", "Про", "Ультра" };
        // The grade number i runs 1 to 3 and scales each value. With i = 2, the monitor costs 600,
        // the video card 2000 with Pamayt 1 << 1 = 2, and the power supply gets Pamayt 600.
        for (int i = 1; i <= 3; i++)
        {
            string g = grade[i - 1];
            Shop.MonitorB.Add(new Monitor { NameGame = "Монитор " + g, Icon = Blank, ID = i, B1T = "Экран", B2T = "Для игр", Info1 = new[] { "1280x720", "1920x1080", "2560x1440" }[i - 1], Info2 = 60 * i + " Гц", Price = 300 * i });
            Shop.CorpusB.Add(new Corpus { NameGame = "Корпус " + g, Icon = Blank, ID = i, B1T = "Бонус к работе", B2T = "", Pamayt = i, Info2 = "ATX", Price = 200 * i });
            Shop.Video.Add(new Videocarta { NameGame = "Видеокарта " + g, Icon = Blank, ID = i, B1T = "Видеопамять", B2T = "Быстрее игры", Pamayt = 1 << (i - 1), Time = 5 * i, Price = 1000 * i });
            Shop.JDisk.Add(new JestDisk { NameGame = "Жесткий диск " + g, Icon = Blank, ID = i, B1T = "Место для игр", B2T = "", Pamayt = 250 * i, Info2 = "HDD", Price = 400 * i });
            Shop.OperP.Add(new OperativnayPamayt { NameGame = "ОЗУ " + g, Icon = Blank, ID = i, B1T = "Бонус к работе", B2T = "", Pamayt = 4 * i, Info2 = 2 * i, Price = 500 * i });
            Shop.BlockP.Add(new BlockPitania { NameGame = "Блок питания " + g, Icon = Blank, ID = i, B1T = "Мощность", B2T = "", Pamayt = 200 + 200 * i, Info2 = i, Price = 250 * i });
            Shop.ProcP.Add(new Processor { NameGame = "Процессор " + g, Icon = Blank, ID = i, B1T = "Быстрее игры", B2T = "", Info1 = 2 * i + " ядра", Info2 = 5 * i, Price = 800 * i });
            Shop.WebcamP.Add(new Webcam { NameGame = "Веб-камера " + g, Icon = Blank, ID = i, B1T = "Больше подписчиков", B2T = "", Info1 = new[] { "480p", "720p", "1080p" }[i - 1], Info2 = 5 * i, Price = 300 * i });
            Shop.MicrofonP.Add(new Microfon { NameGame = "Микрофон " + g, Icon = Blank, ID = i, B1T = "Больше просмотров", B2T = "", Info1 = 5 * i, Info2 = "USB", Price = 300 * i });
            Shop.NaushP.Add(new Naushniki { NameGame = "Наушники " + g, Icon = Blank, ID = i, B1T = "Больше опыта", B2T = "", Info1 = 2 * i, Info2 = "Стерео", Price = 200 * i });
            Shop.MouseP.Add(new Mouse { NameGame = "Мышка " + g, Icon = Blank, ID = i, B1T = "", B2T = "", Info1 = 800 * i + " DPI", Info2 = "USB", Price = 100 * i });
            Shop.KlavaP.Add(new Klava { NameGame = "Клавиатура " + g, Icon = Blank, ID = i, B1T = "", B2T = "", Info1 = "104 клавиши", Info2 = "USB", Price = 150 * i });
        }

        string[] games = { "Тетрис", "Гонки", "Шутер", "Стратегия", "Ролевая игра", "Симулятор" };
        // Parallel arrays read with the same index as games. For example, game 2 is "Шутер" with
        // IDGame 2, Price 800, JestDisk 30 and Videokarta 1024.
        int[] price = { 100, 300, 800, 1500, 3000, 5000 }, disk = { 1, 10, 30, 120, 60, 80 }, video = { 128, 256, 1024, 512, 4096, 2048 };
        for (int i = 0; i != games.Length; i++)
            GameB.GameBasa.Add(new Game { NameGame = games[i], NameGameImage = games[i].ToUpper(), Icon = Blank, IDGame = i, Price = price[i], JestDisk = disk[i], Videokarta = video[i] });
        // One button slot per game, six in all.
        Youtube.ButtonGame = new GameObject[games.Length];

        Works.Click = 30;
        Works.LvlWorks = 1;
        Works.PriceUP = 1000;
        string[] works = { "Курьер", "Программист", "Блогер" };
        for (int i = 0; i != works.Length; i++)
            Works.WorksCheck.Add(new Work { NameBIZ = works[i], Icon = Blank, LvlCheck = 1 + 2 * i, MinOnline = 100 * (i + 1), MaxOnline = 150 * (i + 1), MinClick = 50 * (i + 1), MaxClick = 100 * (i + 1),
                MinUPO = 5, MaxUPO = 15, MinUPClick = 5, MaxUPClick = 10, MinXP = 10, MaxXP = 20 });

        // Three YouTube tiers with VideoInt 10, 50 and 200, each tier's ranges wider than the
        // last.
        Youtube.PPY.Add(new PPYoutube { VideoInt = 10, ProsmotriMin = 100, ProsmotriMax = 200, PodpidkiMin = 5, PodpidkiMax = 15, СommMin = 1, СommMax = 5, LikeMin = 5, LikeMax = 15, DisLikeMin = 0, DisLikeMax = 3 });
        Youtube.PPY.Add(new PPYoutube { VideoInt = 50, ProsmotriMin = 500, ProsmotriMax = 1000, PodpidkiMin = 20, PodpidkiMax = 50, СommMin = 5, СommMax = 20, LikeMin = 20, LikeMax = 60, DisLikeMin = 1, DisLikeMax = 10 });
        Youtube.PPY.Add(new PPYoutube { VideoInt = 200, ProsmotriMin = 2000, ProsmotriMax = 4000, PodpidkiMin = 100, PodpidkiMax = 200, СommMin = 20, СommMax = 80, LikeMin = 100, LikeMax = 300, DisLikeMin = 5, DisLikeMax = 40 });

        // Only the first business is bought. Biznes.AFKCheckMoney therefore adds 100 per whole
        // hour away: 1 day 3 hours gives 27 × 100 = 2700.
        Biznes.BiznesCheck.Add(new Biz { CheckBuy = 1, MoneyHour = 100 });
        Biznes.BiznesCheck.Add(new Biz { CheckBuy = 0, MoneyHour = 500 });
        Biznes.BiznesCheck.Add(new Biz { CheckBuy = 0, MoneyHour = 2000 });
    }

    /// <summary>Every object of the scene, children after their parent.</summary>
    public List<GameObject> Objects()
    {
        // Depth-first and parent first, with children in transform order. The tree is recomputed
        // on every call, so moved or added objects are seen at once.
        IEnumerable<GameObject> Tree(GameObject g) =>
            new[] { g }.Concat(Enumerable.Range(0, g.transform.childCount).SelectMany(i => Tree(g.transform.GetChild(i).gameObject)));
        return Roots.SelectMany(Tree).ToList();
    }

    /// <summary>
    /// A tile's position in this list is the number that "tile N" commands and State use. It shifts
    /// whenever tiles are added or moved.
    /// </summary>
    public List<GamePrefab> Tiles() => Objects().Select(g => g.GetComponent<GamePrefab>()).Where(p => p != null).ToList();

    List<Text> Texts() => Objects().Select(g => g.GetComponent<Text>()).Where(t => t != null).ToList();

    /// <summary>Awake on every object, then Start, then one step so that TimeCheck gets its answer.</summary>
    public void Start()
    {
        // Every object gets Awake before any gets Start, as in Unity.
        foreach (var g in Objects()) g.SendMessage("Awake");
        foreach (var g in Objects()) g.SendMessage("Start");
        Clock.Pass(0);
    }

    public void Quit()
    {
        // MainScript's handler saves the player and asks the other scripts to save.
        foreach (var g in Objects()) g.SendMessage("OnApplicationQuit");
    }

    /// <summary>Runs one typed command, then prints what it changed: the player, the texts, the panels.</summary>
    public void Run(string line)
    {
        // Snapshot for the diff printed at the end. Lines unchanged since then are not printed,
        // and lines that vanished are not reported.
        var before = State();
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // Returning here, as "show" also does, skips the diff at the end.
            if (w.Length == 0) return;
            switch (w[0])
            {
                case "click":
                    // Mouse down then mouse up as a button, the order Unity sends for a click.
                    Works.gameObject.SendMessage("OnMouseDown");
                    Works.gameObject.SendMessage("OnMouseUpAsButton");
                    break;
                // Keeps the words after "type" with their inner spaces. For example, "type  My
                // Channel " sets "My Channel".
                case "type": Youtube.NameCheckText.text = line.Trim().Substring(4).Trim(); break;
                // The invariant culture makes "1.5" mean one and a half seconds whatever the
                // machine's locale.
                case "wait": Clock.Pass(double.Parse(w[1], CultureInfo.InvariantCulture)); break;
                case "show": foreach (var l in State()) Console.WriteLine(l); return;
                case "tile": Call(Tiles()[int.Parse(w[1])], w[2], w.Skip(3)); break;
                default:
                    // The first word names a component type. For example, "Shop BuyGame 0" calls
                    // Shop.BuyGame(0).
                    var target = new MonoBehaviour[] { Main, Shop, GameB, Biznes, Works, Youtube, Time, Rek }.FirstOrDefault(c => c.GetType().Name == w[0]);
                    if (target == null) throw new ArgumentException("no such component: " + w[0]);
                    Call(target, w[1], w.Skip(2));
                    break;
            }
        }
        catch (Exception e)
        {
            // A missing word, a bad number, an unknown name or an exception from the called method
            // prints here. The diff below still runs.
            Console.WriteLine("error: " + e.Message);
        }
        foreach (var l in State().Except(before)) Console.WriteLine(l);
    }

    static void Call(object target, string method, IEnumerable<string> arg)
    {
        // Looks only at public instance methods, by name alone.
        var m = target.GetType().GetMethod(method) ?? throw new ArgumentException("no such method: " + method);
        // Every parameter gets the same value: the first argument parsed as an int, or 0 when
        // there is none. So "GameB OCInfoGame" calls OCInfoGame(0).
        var args = m.GetParameters().Select(p => (object)int.Parse(arg.FirstOrDefault() ?? "0")).ToArray();
        // The reflection wrapper is stripped so that the printed message is the called method's
        // own.
        try { m.Invoke(target, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    /// <summary>What `show` prints: the player, each non-empty text, each panel, the live tiles.</summary>
    public List<string> State()
    {
        var tiles = Tiles();
        // A text whose parent carries a GamePrefab is labelled with that tile's index, for example
        // "tile 3 InfoBasa[0]".
        string Name(GameObject g) => g.transform.parent?.GetComponent<GamePrefab>() is GamePrefab p ? "tile " + tiles.IndexOf(p) + " " + g.name : g.name;
        // Program prints this first line alone at startup.
        var lines = new List<string> { "money " + Main.MoneyS + ", xp " + Main.MinXP + "/" + Main.MaxXP + ", level " + Main.LvlGame + ", disk " + Main.MinDisk + "/" + Main.MaxDisk };
        // Empty texts are left out.
        lines.AddRange(Texts().Where(t => t.text != "").Select(t => "  " + Name(t.gameObject) + ": " + t.text));
        lines.AddRange(Panels.Select(p => "  panel " + p.name + " at " + p.transform.anchoredPosition + (p.activeSelf ? "" : ", hidden")));
        // Reads InfoBasa[0] and the parent of each tile, so every GamePrefab reachable from the
        // roots needs both.
        lines.AddRange(tiles.Select((t, i) => "  tile " + i + ": " + t.InfoBasa[0].text + " (ID " + t.ID + ") in " + t.transform.parent.gameObject.name));
        return lines;
    }
}
