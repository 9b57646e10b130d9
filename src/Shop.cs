using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using UnityEngine.Purchasing;

/// <summary>
/// Hardware store. Each category keeps a purchase level (MonitorInt, CorpusInt and so on) equal to
/// the ID of the last item bought there. Only the item with ID = level + 1 can be bought next, and
/// levels are saved as one encoded string in ObscuredPrefs.
/// </summary>
public class Shop : MonoBehaviour
{
    private void Awake()
    {
        // Saved levels are restored only when the "SaveShop" key holds a string. Otherwise every
        // level keeps its default, so the first item of each category is the one on sale.
        if (ObscuredPrefs.GetString("SaveShop") != string.Empty)
        {
            LoadStringShop();
        }
    }
    /// <summary>
    /// Holds the player's money (MoneyS) and the disk capacity (MaxDisk) that purchases change. Its
    /// GameB component is also handed to every item button.
    /// </summary>
    public MainScript CameraObject;
    public Works WScript;
    // ------ ПЕРВАЯ ЧАСТЬ
    [HideInInspector]
    public GameObject[] PanelShop;
    // ------ ВТОРАЯ ЧАСТЬ

    // Panel Buy
    [HideInInspector]
    public GameObject[] ShopBuyPanel;
    // Кнопки товаров
    [HideInInspector]
    public GameObject[] ButtonGame;
    /// <summary>
    /// Template for one item button. Each needs a GamePrefab component with an Icon and at least
    /// six InfoBasa text fields, indexes 0 to 5.
    /// </summary>
    [HideInInspector]
    public GameObject prefab;
    [HideInInspector]
    public Text[] ShopInfo;
    public Text NamePanel;
    public Text ErrorText;


    // Категории магазина Монитор(1), .....
    [HideInInspector]
    public ObscuredInt CheckShop;
    // Категории в магазине Монитор(0), .....
    [HideInInspector]
    public ObscuredInt CheckCotegoria;
    // Сколько данных кнопок находится в сцене
    [HideInInspector]
    public ObscuredInt CheckButon;
    // ID кнопки определения
    [HideInInspector]
    public ObscuredInt InfoID;
    // Информация о кнопки по нажатию
    [HideInInspector]
    public ObscuredInt InfoButtonInt;

    // Статы покупки
    [HideInInspector]
    public ObscuredInt MonitorInt;
    /// <summary>
    /// Purchase levels start at 0, which means nothing bought yet. Every purchase raises one of
    /// them by exactly 1, so a level always equals the ID of the last item bought in that category.
    /// </summary>
    [HideInInspector]
    public ObscuredInt CorpusInt;
    [HideInInspector]
    public ObscuredInt VideoInt;
    [HideInInspector]
    public ObscuredInt DiskInt;
    [HideInInspector]
    public ObscuredInt OperInt;
    [HideInInspector]
    public ObscuredInt BlockInt;

    [HideInInspector]
    public ObscuredInt WebcamInt;
    [HideInInspector]
    public ObscuredInt MicrofonInt;
    [HideInInspector]
    public ObscuredInt NaushInt;
    [HideInInspector]
    public ObscuredInt MouseInt;
    [HideInInspector]
    public ObscuredInt KlavaInt;
    // Категории
    [HideInInspector]
    public List<Monitor> MonitorB = new List<Monitor>();
    /// <summary>
    /// Each catalogue is read by ID - 1, so position i must hold the item with ID i + 1. IDs start
    /// at 1 and run without gaps in list order. A list that breaks this shows or sells the wrong
    /// item.
    /// </summary>
    [HideInInspector]
    public List<Corpus> CorpusB = new List<Corpus>();
    [HideInInspector]
    public List<Videocarta> Video = new List<Videocarta>();
    [HideInInspector]
    public List<JestDisk> JDisk = new List<JestDisk>();
    public List<OperativnayPamayt> OperP = new List<OperativnayPamayt>();
    [HideInInspector]
    public List<BlockPitania> BlockP = new List<BlockPitania>();

    // Процессоры
    [HideInInspector]
    public ObscuredInt ProcInt;
    public List<Processor> ProcP = new List<Processor>();

    public List<Webcam> WebcamP = new List<Webcam>();
    public List<Microfon> MicrofonP = new List<Microfon>();
    public List<Naushniki> NaushP = new List<Naushniki>();
    [HideInInspector]
    public List<Mouse> MouseP = new List<Mouse>();
    [HideInInspector]
    public List<Klava> KlavaP = new List<Klava>();



    // ПЕРВАЯ ЧАСТЬ
    public void OpenShop(int index)
    { 
        // Первый магазин покупки
        if (index == 0)
        {
            // Panels open and close by moving their anchored position, not by toggling them
            // active. The closed positions in CloseShop keep them off screen. Index 0 does not
            // change CheckShop, so categories keep following the shop opened before it.
            PanelShop[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
        }
        // Второй магазин покупки
        if (index == 1)
        {
            CheckShop = index;
            // CheckShop decides which group of catalogues OpenCategoria and BuyGame read. 1 means
            // components, 2 means peripherals.
            PanelShop[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        }
        // Третий магазин покупки оборудования для дома
        if (index == 2)
        {
            CheckShop = index;
            PanelShop[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        }        
    }
    /// <summary>
    /// Закрыть Магазин 
    /// </summary>
    public void CloseShop(int index)
    {
        // Закрыть первый магазин
        if (index == 0)
        {
            PanelShop[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 2000);
        }
        // Закрыть второй магазин
        if (index == 1)
        {
            PanelShop[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 2000);
        }
        // Закрыть Третий магазин по покупки оборудования
        if (index == 2)
        {
            // The third panel closes to a different x offset than the other two.
            PanelShop[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(-1200, 2000);
        }
    }
    // ВТОРАЯ ЧАСТЬ
    // Открытие категории
    public void OpenCategoria(int index)
    {
        // Lists the items still for sale in one category of the current shop. Only items with an
        // ID above the current level get a button, at most four per opening. Example: MonitorInt =
        // 2 with IDs 1 to 6 creates buttons for IDs 3, 4, 5 and 6.
        ShopBuyPanel[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        // BuyGame reads this later to choose the catalogue, so it must be set before any purchase
        // in this category.
        CheckCotegoria = index;
        if(CheckShop == 1)
        {
            // Монитор
            if (index == 0)
            {
                NamePanel.text = "МОНИТОРЫ";
                for (int y = 0; y != MonitorB.Count; y++)
                {
                    // CheckButon counts the buttons already placed and doubles as the next
                    // ButtonGame slot. The cap of 4 means ButtonGame needs at least four entries.
                    // The count is only cleared by BuyGame(3), so opening a category again without
                    // closing adds to the same count.
                    if (MonitorInt < MonitorB[y].ID && CheckButon != 4)
                    {
                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = MonitorB[y].ID;
                        // This reads by ID - 1 while the lines for B1T and B2T read by y. Both
                        // point at the same item only while the list follows the ID order.
                        button.GetComponent<GamePrefab>().Icon.sprite = MonitorB[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = MonitorB[button.GetComponent<GamePrefab>().ID - 1].NameGame;                        
                        button.GetComponent<GamePrefab>().InfoBasa[1].text = MonitorB[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();
                        button.GetComponent<GamePrefab>().InfoBasa[4].text = MonitorB[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = MonitorB[y].B2T;
                        button.GetComponent<GamePrefab>().InfoBasa[2].text = MonitorB[button.GetComponent<GamePrefab>().ID - 1].Info1;
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = MonitorB[button.GetComponent<GamePrefab>().ID - 1].Info2;
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();                        
                        // The button remembers its slot so that a purchase can destroy exactly
                        // this object through InfoButtonInt.
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
            // Корпуса
            if (index == 1)
            {
                NamePanel.text = "КОРПУСА";
                for (int y = 0; y != CorpusB.Count; y++)
                {
                    if (CorpusInt < CorpusB[y].ID && CheckButon != 4)
                    {

                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = CorpusB[y].ID;
                        button.GetComponent<GamePrefab>().Icon.sprite = CorpusB[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = CorpusB[button.GetComponent<GamePrefab>().ID - 1].NameGame;

                        button.GetComponent<GamePrefab>().InfoBasa[1].text = CorpusB[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();
                        button.GetComponent<GamePrefab>().InfoBasa[4].text = CorpusB[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = CorpusB[y].B2T;
                        // For cases, the Pamayt value is shown as a percentage.
                        button.GetComponent<GamePrefab>().InfoBasa[2].text = CorpusB[button.GetComponent<GamePrefab>().ID - 1].Pamayt + "%";
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = CorpusB[button.GetComponent<GamePrefab>().ID - 1].Info2;
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
            // Видеокарта
            if (index == 2)
            {
                NamePanel.text = "ВИДЕОКАРТЫ";


                for (int y = 0; y != Video.Count; y++)
                {
                    if (VideoInt < Video[y].ID && CheckButon != 4)
                    {
                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = Video[y].ID;
                        button.GetComponent<GamePrefab>().Icon.sprite = Video[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = Video[button.GetComponent<GamePrefab>().ID - 1].NameGame;

                        button.GetComponent<GamePrefab>().InfoBasa[1].text = Video[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();

                        button.GetComponent<GamePrefab>().InfoBasa[4].text = Video[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = Video[y].B2T;
                        // A value above 100 is shown in megabytes, otherwise in gigabytes.
                        // Example: 512 shows as "512 Mb", 8 shows as "8 Gb".
                        if (Video[button.GetComponent<GamePrefab>().ID - 1].Pamayt > 100)
                        {
                            button.GetComponent<GamePrefab>().InfoBasa[2].text = Video[button.GetComponent<GamePrefab>().ID - 1].Pamayt + " Mb";
                        }
                        else
                        {
                            button.GetComponent<GamePrefab>().InfoBasa[2].text = Video[button.GetComponent<GamePrefab>().ID - 1].Pamayt + " Gb";
                        }
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = Video[button.GetComponent<GamePrefab>().ID - 1].Time + "%";
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
            // Жесткий диск
            if (index == 3)
            {
                NamePanel.text = "ЖЕСТКИЕ ДИСКИ";


                for (int y = 0; y != JDisk.Count; y++)
                {
                    if (DiskInt < JDisk[y].ID && CheckButon != 4)
                    {
                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = JDisk[y].ID;
                        button.GetComponent<GamePrefab>().Icon.sprite = JDisk[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = JDisk[button.GetComponent<GamePrefab>().ID - 1].NameGame;

                        button.GetComponent<GamePrefab>().InfoBasa[1].text = JDisk[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();
                        // A value above 100 is shown in gigabytes, otherwise in terabytes.
                        // Example: 500 shows as "500 Gb", 2 shows as "2 Tb".
                        if(JDisk[button.GetComponent<GamePrefab>().ID - 1].Pamayt > 100)
                        {
                            button.GetComponent<GamePrefab>().InfoBasa[2].text = JDisk[button.GetComponent<GamePrefab>().ID - 1].Pamayt + " Gb";
                        }
                        else
                        {
                            button.GetComponent<GamePrefab>().InfoBasa[2].text = JDisk[button.GetComponent<GamePrefab>().ID - 1].Pamayt + " Tb";
                        }
                        button.GetComponent<GamePrefab>().InfoBasa[4].text = JDisk[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = JDisk[y].B2T;
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = JDisk[button.GetComponent<GamePrefab>().ID - 1].Info2;
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
            // Оперативная память
            if (index == 4)
            {
                NamePanel.text = "ОПЕРАТИВНАЯ ПАМЯТЬ";

                for (int y = 0; y != OperP.Count; y++)
                {
                    if (OperInt < OperP[y].ID && CheckButon != 4)
                    {
                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = OperP[y].ID;
                        button.GetComponent<GamePrefab>().Icon.sprite = OperP[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = OperP[button.GetComponent<GamePrefab>().ID - 1].NameGame;

                        button.GetComponent<GamePrefab>().InfoBasa[1].text = OperP[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();
                        button.GetComponent<GamePrefab>().InfoBasa[4].text = OperP[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = OperP[y].B2T;
                        button.GetComponent<GamePrefab>().InfoBasa[2].text = OperP[button.GetComponent<GamePrefab>().ID - 1].Pamayt + " Gb";
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = OperP[button.GetComponent<GamePrefab>().ID - 1].Info2 + "%";
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
            // Блок питания
            if (index == 5)
            {
                NamePanel.text = "БЛОКИ ПИТАНИЯ";

                for (int y = 0; y != BlockP.Count; y++)
                {
                    if (BlockInt < BlockP[y].ID && CheckButon != 4)
                    {
                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = BlockP[y].ID;
                        button.GetComponent<GamePrefab>().Icon.sprite = BlockP[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = BlockP[button.GetComponent<GamePrefab>().ID - 1].NameGame;

                        button.GetComponent<GamePrefab>().InfoBasa[1].text = BlockP[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();
                        button.GetComponent<GamePrefab>().InfoBasa[4].text = BlockP[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = BlockP[y].B2T;
                        // For power supplies, Pamayt holds watts.
                        button.GetComponent<GamePrefab>().InfoBasa[2].text = BlockP[button.GetComponent<GamePrefab>().ID - 1].Pamayt + " Вт";
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = BlockP[button.GetComponent<GamePrefab>().ID - 1].Info2 + "%";
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
            // Процессоры
            if (index == 6)
            {
                NamePanel.text = "ПРОЦЕССОРЫ";

                for (int y = 0; y != ProcP.Count; y++)
                {
                    if (ProcInt < ProcP[y].ID && CheckButon != 4)
                    {
                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = ProcP[y].ID;
                        button.GetComponent<GamePrefab>().Icon.sprite = ProcP[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = ProcP[button.GetComponent<GamePrefab>().ID - 1].NameGame;

                        button.GetComponent<GamePrefab>().InfoBasa[1].text = ProcP[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();
                        button.GetComponent<GamePrefab>().InfoBasa[4].text = ProcP[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = ProcP[y].B2T;
                        button.GetComponent<GamePrefab>().InfoBasa[2].text = ProcP[button.GetComponent<GamePrefab>().ID - 1].Info1;
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = ProcP[button.GetComponent<GamePrefab>().ID - 1].Info2 + "%";
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
        }
        // The peripherals shop uses its own category numbers, 0 to 4. These overlap with the
        // numbers used by shop 1, so CheckShop has to be right for the index to mean the right
        // list.
        if (CheckShop == 2)
        {
            // Веб-камеры
            if (index == 0)
            {
                NamePanel.text = "ВЕБ-КАМЕРЫ";
                for (int y = 0; y != WebcamP.Count; y++)
                {
                    if (WebcamInt < WebcamP[y].ID && CheckButon != 4)
                    {
                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = WebcamP[y].ID;
                        button.GetComponent<GamePrefab>().Icon.sprite = WebcamP[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = WebcamP[button.GetComponent<GamePrefab>().ID - 1].NameGame;

                        button.GetComponent<GamePrefab>().InfoBasa[1].text = WebcamP[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();
                        button.GetComponent<GamePrefab>().InfoBasa[4].text = WebcamP[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = WebcamP[y].B2T;
                        button.GetComponent<GamePrefab>().InfoBasa[2].text = WebcamP[button.GetComponent<GamePrefab>().ID - 1].Info1;
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = WebcamP[button.GetComponent<GamePrefab>().ID - 1].Info2 + "%";
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
            // Микрофоны
            if (index == 1)
            {
                NamePanel.text = "МИКРОФОНЫ";
                for (int y = 0; y != MicrofonP.Count; y++)
                {
                    if (MicrofonInt < MicrofonP[y].ID && CheckButon != 4)
                    {

                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = MicrofonP[y].ID;
                        button.GetComponent<GamePrefab>().Icon.sprite = MicrofonP[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = MicrofonP[button.GetComponent<GamePrefab>().ID - 1].NameGame;

                        button.GetComponent<GamePrefab>().InfoBasa[1].text = MicrofonP[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();
                        button.GetComponent<GamePrefab>().InfoBasa[4].text = MicrofonP[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = MicrofonP[y].B2T;
                        button.GetComponent<GamePrefab>().InfoBasa[2].text = MicrofonP[button.GetComponent<GamePrefab>().ID - 1].Info1 + "%";
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = MicrofonP[button.GetComponent<GamePrefab>().ID - 1].Info2;
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
            // Наушники
            if (index == 2)
            {
                NamePanel.text = "НАУШНИКИ";


                for (int y = 0; y != NaushP.Count; y++)
                {
                    if (NaushInt < NaushP[y].ID && CheckButon != 4)
                    {
                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = NaushP[y].ID;
                        button.GetComponent<GamePrefab>().Icon.sprite = NaushP[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = NaushP[button.GetComponent<GamePrefab>().ID - 1].NameGame;

                        button.GetComponent<GamePrefab>().InfoBasa[1].text = NaushP[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();

                        button.GetComponent<GamePrefab>().InfoBasa[4].text = NaushP[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = NaushP[y].B2T;
                        
                            button.GetComponent<GamePrefab>().InfoBasa[2].text = NaushP[button.GetComponent<GamePrefab>().ID - 1].Info1.ToString();
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = NaushP[button.GetComponent<GamePrefab>().ID - 1].Info2;
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
            // Мышки
            if (index == 3)
            {
                NamePanel.text = "МЫШКИ";


                for (int y = 0; y != MouseP.Count; y++)
                {
                    if (MouseInt < MouseP[y].ID && CheckButon != 4)
                    {
                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = MouseP[y].ID;
                        button.GetComponent<GamePrefab>().Icon.sprite = MouseP[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = MouseP[button.GetComponent<GamePrefab>().ID - 1].NameGame;

                        button.GetComponent<GamePrefab>().InfoBasa[1].text = MouseP[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();
                        
                            button.GetComponent<GamePrefab>().InfoBasa[4].text = MouseP[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = MouseP[y].B2T;
                        button.GetComponent<GamePrefab>().InfoBasa[2].text = MouseP[button.GetComponent<GamePrefab>().ID - 1].Info1;
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = MouseP[button.GetComponent<GamePrefab>().ID - 1].Info2;
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
            // Клавиатуры
            if (index == 4)
            {
                NamePanel.text = "КЛАВИАТУРЫ";

                for (int y = 0; y != KlavaP.Count; y++)
                {
                    if (KlavaInt < KlavaP[y].ID && CheckButon != 4)
                    {
                        GameObject button = Instantiate(prefab);
                        button.transform.SetParent(ShopBuyPanel[1].transform, false);
                        button.GetComponent<GamePrefab>().ID = KlavaP[y].ID;
                        button.GetComponent<GamePrefab>().Icon.sprite = KlavaP[button.GetComponent<GamePrefab>().ID - 1].Icon;
                        button.GetComponent<GamePrefab>().InfoBasa[0].text = KlavaP[button.GetComponent<GamePrefab>().ID - 1].NameGame;

                        button.GetComponent<GamePrefab>().InfoBasa[1].text = KlavaP[button.GetComponent<GamePrefab>().ID - 1].Price.ToString();
                        button.GetComponent<GamePrefab>().InfoBasa[4].text = KlavaP[y].B1T;
                        button.GetComponent<GamePrefab>().InfoBasa[5].text = KlavaP[y].B2T;
                        button.GetComponent<GamePrefab>().InfoBasa[2].text = KlavaP[button.GetComponent<GamePrefab>().ID - 1].Info1;
                        button.GetComponent<GamePrefab>().InfoBasa[3].text = KlavaP[button.GetComponent<GamePrefab>().ID - 1].Info2;
                        button.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                        ButtonGame[CheckButon] = button;
                        button.GetComponent<GamePrefab>().CheckButton = CheckButon;
                        CheckButon++;
                    }
                }
            }
        }
    }
    /// <summary>
    /// One entry point for the purchase dialog. 0 fills and shows the confirm panel, 1 tries the
    /// purchase and then saves, 2 hides the confirm panel, 3 closes the category and destroys its
    /// buttons, 4 hides the error panel. InfoID and InfoButtonInt must already point at the chosen
    /// item and its button.
    /// </summary>
    public void BuyGame(int index)
    {
        if(index == 0)
        {
            // The confirm panel shows the name and price of item InfoID from the catalogue picked
            // by CheckShop and CheckCotegoria. Nothing is charged at this step.
            ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);

            if (CheckShop == 1)
            {
                if(CheckCotegoria == 0)
                {
                    ShopInfo[0].text = MonitorB[InfoID - 1].NameGame;
                    ShopInfo[1].text = MonitorB[InfoID - 1].Price.ToString();
                }
                if (CheckCotegoria == 1)
                {
                    ShopInfo[0].text = CorpusB[InfoID - 1].NameGame;
                    ShopInfo[1].text = CorpusB[InfoID - 1].Price.ToString();
                }
                if (CheckCotegoria == 2)
                {
                    ShopInfo[0].text = Video[InfoID - 1].NameGame;
                    ShopInfo[1].text = Video[InfoID - 1].Price.ToString();
                }
                if (CheckCotegoria == 3)
                {
                    ShopInfo[0].text = JDisk[InfoID - 1].NameGame;
                    ShopInfo[1].text = JDisk[InfoID - 1].Price.ToString();
                }
                if (CheckCotegoria == 4)
                {
                    ShopInfo[0].text = OperP[InfoID - 1].NameGame;
                    ShopInfo[1].text = OperP[InfoID - 1].Price.ToString();
                }
                if (CheckCotegoria == 5)
                {
                    ShopInfo[0].text = BlockP[InfoID - 1].NameGame;
                    ShopInfo[1].text = BlockP[InfoID - 1].Price.ToString();
                }
                if(CheckCotegoria == 6)
                {
                    
                    ShopInfo[0].text = ProcP[InfoID - 1].NameGame;
                    ShopInfo[1].text = ProcP[InfoID - 1].Price.ToString();
                }
            }

            if (CheckShop == 2)
            {
                if (CheckCotegoria == 0)
                {
                    ShopInfo[0].text = WebcamP[InfoID - 1].NameGame;
                    ShopInfo[1].text = WebcamP[InfoID - 1].Price.ToString();
                }
                if (CheckCotegoria == 1)
                {
                    ShopInfo[0].text = MicrofonP[InfoID - 1].NameGame;
                    ShopInfo[1].text = MicrofonP[InfoID - 1].Price.ToString();
                }
                if (CheckCotegoria == 2)
                {
                    ShopInfo[0].text = NaushP[InfoID - 1].NameGame;
                    ShopInfo[1].text = NaushP[InfoID - 1].Price.ToString();
                }
                if (CheckCotegoria == 3)
                {
                    ShopInfo[0].text = MouseP[InfoID - 1].NameGame;
                    ShopInfo[1].text = MouseP[InfoID - 1].Price.ToString();
                }
                if (CheckCotegoria == 4)
                {
                    ShopInfo[0].text = KlavaP[InfoID - 1].NameGame;
                    ShopInfo[1].text = KlavaP[InfoID - 1].Price.ToString();
                }
            }
        }
        if(index == 1)
        {
            if (CheckShop == 1)
            {
                if (CheckCotegoria == 0)
                {
                    // All three conditions must hold. There must be enough money, the item must be
                    // the next in order (ID - 1 equals the level), and the price must be positive.
                    // Example: MonitorInt = 2 lets only ID 3 through. Buying it sets the level to
                    // 3.
                    if (CameraObject.MoneyS >= MonitorB[InfoID - 1].Price && MonitorB[InfoID - 1].ID - 1 == MonitorInt && MonitorB[InfoID - 1].Price > 0)
                    {
                        // Money is taken off before the level goes up, and both changes happen
                        // only in this branch. A refused purchase changes neither.
                        CameraObject.MoneyS -= MonitorB[InfoID - 1].Price;
                        MonitorInt++;
                        // The bought item's button is destroyed so it cannot be picked again in
                        // this listing. The confirm panel is then moved off screen.
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (MonitorB[InfoID - 1].ID - 1 != MonitorInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    
                }
                // Покупка корпуса
                if (CheckCotegoria == 1)
                {
                    if (CameraObject.MoneyS >= CorpusB[InfoID - 1].Price && CorpusB[InfoID - 1].ID - 1 == CorpusInt && CorpusB[InfoID - 1].Price > 0)
                    {
                        CameraObject.MoneyS -= CorpusB[InfoID - 1].Price;
                        CorpusInt++;
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (CorpusB[InfoID - 1].ID - 1 != CorpusInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }

                }
                // Покупка видеокарты
                if (CheckCotegoria == 2)
                {
                    if (CameraObject.MoneyS >= Video[InfoID - 1].Price && Video[InfoID - 1].ID - 1 == VideoInt && Video[InfoID - 1].Price > 0)
                    {
                        CameraObject.MoneyS -= Video[InfoID - 1].Price;
                        VideoInt++;
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (Video[InfoID - 1].ID - 1 != VideoInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }

                }
                // Покупка жесткого диска
                if (CheckCotegoria == 3)
                {
                    if (CameraObject.MoneyS >= JDisk[InfoID - 1].Price && JDisk[InfoID - 1].ID - 1 == DiskInt && JDisk[InfoID - 1].Price > 0)
                    {
                        CameraObject.MoneyS -= JDisk[InfoID - 1].Price;
                        DiskInt++;
                        // A disk purchase also sets the player's MaxDisk to the capacity of the
                        // bought disk, replacing the earlier value rather than adding to it.
                        CameraObject.MaxDisk = JDisk[InfoID - 1].Pamayt;
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (JDisk[InfoID - 1].ID - 1 != DiskInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }

                }
                // Покупка оперативной памяти
                if (CheckCotegoria == 4)
                {
                    if (CameraObject.MoneyS >= OperP[InfoID - 1].Price && OperP[InfoID - 1].ID - 1 == OperInt && OperP[InfoID - 1].Price > 0)
                    {
                        CameraObject.MoneyS -= OperP[InfoID - 1].Price;
                        OperInt++;
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (OperP[InfoID - 1].ID - 1 != OperInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }

                }
                // Покупка блока питания
                if (CheckCotegoria == 5)
                {
                    if (CameraObject.MoneyS >= BlockP[InfoID - 1].Price && BlockP[InfoID - 1].ID - 1 == BlockInt && BlockP[InfoID - 1].Price > 0)
                    {
                        CameraObject.MoneyS -= BlockP[InfoID - 1].Price;
                        BlockInt++;
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (BlockP[InfoID - 1].ID - 1 != BlockInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }

                }
                // Покупка процессора
                if (CheckCotegoria == 6)
                {
                    if (CameraObject.MoneyS >= ProcP[InfoID - 1].Price && ProcP[InfoID - 1].ID - 1 == ProcInt && ProcP[InfoID - 1].Price > 0)
                    {
                        CameraObject.MoneyS -= ProcP[InfoID - 1].Price;
                        ProcInt++;
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (ProcP[InfoID - 1].ID - 1 != ProcInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                }
            }

            // ВТОРОЙ МАГАЗИН
            if (CheckShop == 2)
            {
                if (CheckCotegoria == 0)
                {
                    if (CameraObject.MoneyS >= WebcamP[InfoID - 1].Price && WebcamP[InfoID - 1].ID - 1 == WebcamInt && WebcamP[InfoID - 1].Price > 0)
                    {
                        CameraObject.MoneyS -= WebcamP[InfoID - 1].Price;
                        WebcamInt++;
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (WebcamP[InfoID - 1].ID - 1 != WebcamInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }

                }
                // Покупка микрофона
                if (CheckCotegoria == 1)
                {
                    if (CameraObject.MoneyS >= MicrofonP[InfoID - 1].Price && MicrofonP[InfoID - 1].ID - 1 == MicrofonInt && MicrofonP[InfoID - 1].Price > 0)
                    {
                        CameraObject.MoneyS -= MicrofonP[InfoID - 1].Price;
                        MicrofonInt++;
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (MicrofonP[InfoID - 1].ID - 1 != MicrofonInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }

                }
                // Покупка наушников
                if (CheckCotegoria == 2)
                {
                    if (CameraObject.MoneyS >= NaushP[InfoID - 1].Price && NaushP[InfoID - 1].ID - 1 == NaushInt && NaushP[InfoID - 1].Price > 0)
                    {
                        CameraObject.MoneyS -= NaushP[InfoID - 1].Price;
                        NaushInt++;
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (NaushP[InfoID - 1].ID - 1 != NaushInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }

                }
                // Покупка мышки
                if (CheckCotegoria == 3)
                {
                    if (CameraObject.MoneyS >= MouseP[InfoID - 1].Price && MouseP[InfoID - 1].ID - 1 == MouseInt && MouseP[InfoID - 1].Price > 0)
                    {
                        CameraObject.MoneyS -= MouseP[InfoID - 1].Price;
                        MouseInt++;
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (MouseP[InfoID - 1].ID - 1 != MouseInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }

                }
                // Покупка клавиатуры
                if (CheckCotegoria == 4)
                {
                    if (CameraObject.MoneyS >= KlavaP[InfoID - 1].Price && KlavaP[InfoID - 1].ID - 1 == KlavaInt && KlavaP[InfoID - 1].Price > 0)
                    {
                        CameraObject.MoneyS -= KlavaP[InfoID - 1].Price;
                        KlavaInt++;
                        Destroy(ButtonGame[InfoButtonInt].gameObject); // Удаляем предмет из магазина
                        ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
                    }
                    // Проверка на что бы рание откупленное не покупал
                    else if (KlavaP[InfoID - 1].ID - 1 != KlavaInt)
                    {
                        ErrorText.text = "ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР, СНАЧАЛА КУПИТЕ ПРЕДЫДУЩИЙ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                    else
                    {
                        ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
                        ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                    }
                }
            }
            // Saves after every purchase attempt in this branch, whether the purchase went through
            // or was refused.
            SaveStringShop();
        }
        if(index == 2)
        {
            ShopBuyPanel[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10000);
        }
        // Закрытие этим магазина
        if (index == 3)
        {
            ShopBuyPanel[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 6000);
            // Slots whose button was already destroyed by a purchase are skipped by the null
            // check. Resetting CheckButon lets the next category fill from slot 0 again.
            for (int i = 0; i != ButtonGame.Length; i++)
            {
                if (ButtonGame[i] != null)
                {
                    Destroy(ButtonGame[i].gameObject);
                }
            }
            CheckButon = 0;
        }
        if(index == 4)
        {
            ShopBuyPanel[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 6000);
        }
        


    }
    // Сохранения
    string SaveOneStringShop;
    /// <summary>
    /// Writes the twelve levels as comma-separated numbers in a fixed order, with ProcInt last.
    /// LoadStringShop reads them back by position, so both methods must keep the same order.
    /// Example: levels 2,0,1,... become "2,0,1,..." before encoding.
    /// </summary>
    public void SaveStringShop()
    {
        // Clears the text from the previous save, because the next line appends to this field.
        SaveOneStringShop = null;
        SaveOneStringShop = SaveOneStringShop + MonitorInt + "," + CorpusInt + "," + VideoInt + "," + DiskInt + "," + OperInt + "," + BlockInt + "," + WebcamInt + "," + MicrofonInt + "," + NaushInt + "," + MouseInt + "," + KlavaInt + "," + ProcInt;
        // Digits are swapped for letters before storing. Commas are left as they are so the fields
        // can still be split after decoding.
        EncryptionSaveLoad(1);
        ObscuredPrefs.SetString("SaveShop", SaveOneStringShop);
    }
    string[] LoadShop;
    public void LoadStringShop()
    {

        // Expects exactly twelve comma-separated numeric fields after decoding. Fewer fields, or a
        // field that is not a number, throws while parsing.
        SaveOneStringShop = ObscuredPrefs.GetString("SaveShop");
        EncryptionSaveLoad(2);
        // Field positions must match the order written by SaveStringShop.
        LoadShop = SaveOneStringShop.Split(',');
        MonitorInt = int.Parse(LoadShop[0]);
        CorpusInt = int.Parse(LoadShop[1]);
        VideoInt = int.Parse(LoadShop[2]);
        DiskInt = int.Parse(LoadShop[3]);
        OperInt = int.Parse(LoadShop[4]);
        BlockInt = int.Parse(LoadShop[5]);
        WebcamInt = int.Parse(LoadShop[6]);
        MicrofonInt = int.Parse(LoadShop[7]);
        NaushInt = int.Parse(LoadShop[8]);
        MouseInt = int.Parse(LoadShop[9]);
        KlavaInt = int.Parse(LoadShop[10]);
        ProcInt = int.Parse(LoadShop[11]);
    }
    /// <summary>
    /// Mode 1 maps each digit 0 to 9 to its own letter. Mode 2 maps those letters back to the same
    /// digits. The two tables must stay exact inverses, or saved levels come back changed.
    /// </summary>
    public void EncryptionSaveLoad(int index)
    {
        if (index == 1)
        {
            SaveOneStringShop = SaveOneStringShop.Replace('1', 'o').Replace('2', 'c').Replace('3', 'h').Replace('4', 'e').Replace('5', 'n').Replace('6', 'y').Replace('7', 's').Replace('8', 't').Replace('9', 'a').Replace('0', 'l');
        }
        if (index == 2)
        {
            // Any plain digit left in stored text is first turned into a space, so only
            // letter-encoded digits survive decoding. The letter-to-digit pass runs after this
            // one, so the digits it produces are not blanked.
            SaveOneStringShop = SaveOneStringShop.Replace('1', ' ').Replace('2', ' ').Replace('3', ' ').Replace('4', ' ').Replace('5', ' ').Replace('6', ' ').Replace('7', ' ').Replace('8', ' ').Replace('9', ' ').Replace('0', ' ');
            SaveOneStringShop = SaveOneStringShop.Replace('o', '1').Replace('c', '2').Replace('h', '3').Replace('e', '4').Replace('n', '5').Replace('y', '6').Replace('s', '7').Replace('t', '8').Replace('a', '9').Replace('l', '0');
        }
    }
}
