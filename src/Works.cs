/*
 * Runs a clicker job. Each tap on the button counts down a click counter; when it runs out, it
 * pays a random click reward and experience through the MainScript on CameraObject. A coroutine
 * separately pays a random per-minute income every 60 seconds. Both payouts use the job at index
 * CheckWork in WorksCheck and raise its range by a percentage bonus summed from Shop items and the
 * first skill. OpenWorks picks that job and fills the panel, BuyUP spends money to raise every
 * job's ranges, and SaveStringWorks and LoadStringWorks round-trip the ranges, level, price and
 * chosen job through one substituted string in ObscuredPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
public class Works : MonoBehaviour
{
    /// <summary>
    /// Supplies the money, level, skills, experience and Shop component that every payout reads or
    /// changes.
    /// </summary>
    public MainScript CameraObject;
    public Reklama rec;
    /// <summary>
    /// Clicks left before the next click payout; it is reset to 30 after each payout.
    /// </summary>
    public ObscuredInt Click;
    public ObscuredInt LvlWorks;
    public ObscuredInt PriceUP;
    /// <summary>
    /// Index into WorksCheck of the job that is paid out; set by OpenWorks(0) and restored from the
    /// save.
    /// </summary>
    public ObscuredInt CheckWork;
    /// <summary>
    /// Counts clicks between calls to rec.OpenReklamaClick.
    /// </summary>
    public ObscuredInt CheckReklama;
    public GameObject WorksPanel;
    public GameObject[] Icons;
    public Text[] TextWorks;
    private string SaveOneStringWorks;
    private string[] LoadWorks;
    private string[] LoadIntWorks;
    public string[] CheckClicker;
    /// <summary>
    /// OpenWorks stops at the first locked entry, so this list is expected in ascending LvlCheck
    /// order; its length must also match between save and load.
    /// </summary>
    public List<Work> WorksCheck = new List<Work>();
    void Start()
    {
        // Доход Online начисляется раз в минуту, пока идет игра.
        StartCoroutine(WorksCur());
    }
    /// <summary>
    /// Pays the per-minute income every 60 seconds of scaled game time; the first payout comes a
    /// full minute after Start.
    /// </summary>
    IEnumerator WorksCur()
    {
        while (true)
        {
            yield return new WaitForSeconds(60);
            WorksMoney();
        }
    }
    /// <summary>
    /// Awake runs before Start, so the saved ranges and CheckWork are in place before the first
    /// timed payout.
    /// </summary>
    void Awake()
    {
        if (ObscuredPrefs.GetString("SaveWorks") != string.Empty)
        {
            LoadStringWorks();
        }
    }
    /// <summary>
    /// Index 0 slides the panel on screen and refreshes it; index 1 slides it off to the left.
    /// </summary>
    public void OpenWorks(int index)
    {
        if (index == 0)
        {
            WorksPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
            // Display bonus in percent: the owned Oper item's Info2 plus the first skill.
            int VIP = 0;
            if (CameraObject.GetComponent<Shop>().OperInt > 0)
            {
                VIP += CameraObject.GetComponent<Shop>().OperP[CameraObject.GetComponent<Shop>().OperInt - 1].Info2;
            }
            VIP += CameraObject.Skills[0];
            // Walks the jobs in list order and stops at the first whose LvlCheck exceeds the
            // player's level, so the last unlocked job sets both the display and CheckWork.
            for (int i = 0; i != WorksCheck.Count; i++)
            {
                if (WorksCheck[i].LvlCheck <= CameraObject.LvlGame)
                {
                    Icons[0].GetComponent<Image>().sprite = WorksCheck[i].Icon;
                    Icons[1].GetComponent<Image>().sprite = WorksCheck[i].Icon;
                    TextWorks[0].text = WorksCheck[i].NameBIZ;
                    // Integer division runs before the multiply: with MinOnline 250 and VIP 10,
                    // 250/100*10 is 20, so 270 is shown; values under 100 get no bonus.
                    TextWorks[1].text = WorksCheck[i].MinOnline + (WorksCheck[i].MinOnline / 100 * VIP) + "-" + (WorksCheck[i].MaxOnline + (WorksCheck[i].MaxOnline / 100 * VIP));
                    TextWorks[2].text = WorksCheck[i].MinClick + (WorksCheck[i].MinClick / 100 * VIP) + "-" + (WorksCheck[i].MaxClick + (WorksCheck[i].MaxClick / 100 * VIP));
                    TextWorks[3].text = "УРОВЕНЬ: " + LvlWorks;
                    TextWorks[4].text = PriceUP.ToString();
                    CheckWork = i;
                }
                else
                {
                    break;
                }
            }
        }
            if (index == 1)
            {
                WorksPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1200, -110);
            }
    }
    public void BuyUP(int index)
    {
        // Needs a positive price the player can afford; otherwise nothing changes.
        if (CameraObject.MoneyS >= PriceUP && PriceUP > 0)
        {
            CameraObject.MoneyS -= PriceUP;
            LvlWorks++;
            // The price rises 15% in integer math: 1000 becomes 1150, while any price under 100
            // stays the same.
            PriceUP += PriceUP / 100 * 15;
            // Every job, locked or not, gets each of its four bounds raised by a separate random
            // roll.
            for (int i=0; i!= WorksCheck.Count; i++)
            {
                WorksCheck[i].MinOnline += Random.Range(WorksCheck[i].MinUPO, WorksCheck[i].MaxUPO);
                WorksCheck[i].MaxOnline += Random.Range(WorksCheck[i].MinUPO, WorksCheck[i].MaxUPO);
                WorksCheck[i].MinClick += Random.Range(WorksCheck[i].MinUPClick, WorksCheck[i].MaxUPClick);
                WorksCheck[i].MaxClick += Random.Range(WorksCheck[i].MinUPClick, WorksCheck[i].MaxUPClick);
            }
            // Redraws the panel so the new level, price and ranges show.
            OpenWorks(0);
        }
    }
    /// <summary>
    /// Index 1 swaps each digit for a fixed letter before saving. Index 2 undoes this on load: it
    /// first blanks any bare digit, then maps the letters back to digits.
    /// </summary>
    public void EncryptionSaveLoad(int index)
    {
        if (index == 1)
        {
            //Зашифровка
            SaveOneStringWorks = SaveOneStringWorks.Replace('1', 'o').Replace('2', 'c').Replace('3', 'h').Replace('4', 'e').Replace('5', 'n').Replace('6', 'y').Replace('7', 's').Replace('8', 't').Replace('9', 'a').Replace('0', 'l');
        }
        if (index == 2)
        {
            //Расшифровка
            SaveOneStringWorks = SaveOneStringWorks.Replace('1', ' ').Replace('2', ' ').Replace('3', ' ').Replace('4', ' ').Replace('5', ' ').Replace('6', ' ').Replace('7', ' ').Replace('8', ' ').Replace('9', ' ').Replace('0', ' ');
            SaveOneStringWorks = SaveOneStringWorks.Replace('o', '1').Replace('c', '2').Replace('h', '3').Replace('e', '4').Replace('n', '5').Replace('y', '6').Replace('s', '7').Replace('t', '8').Replace('a', '9').Replace('l', '0');
        }
    }
    public void WorksMoney()
    {
        // The bonus percent is the Oper item's Info2 plus the CorpusB item's Pamayt plus the first
        // skill. An Int of 0 means no item is owned, hence the minus-one index.
        int VIP = 0;
        if (CameraObject.GetComponent<Shop>().OperInt > 0)
        {
            VIP += CameraObject.GetComponent<Shop>().OperP[CameraObject.GetComponent<Shop>().OperInt - 1].Info2;
        }
        if (CameraObject.GetComponent<Shop>().CorpusInt > 0)
        {
            VIP += CameraObject.GetComponent<Shop>().CorpusB[CameraObject.GetComponent<Shop>().CorpusInt - 1].Pamayt;
        }
        VIP += CameraObject.Skills[0];
        //Выдача денег игроку за работу
        CameraObject.MoneyS += Random.Range(WorksCheck[CheckWork].MinOnline + (WorksCheck[CheckWork].MinOnline / 100 * VIP), WorksCheck[CheckWork].MaxOnline + (WorksCheck[CheckWork].MaxOnline / 100 * VIP));
    }
    /// <summary>
    /// Fires only when the press and the release both land on this object's collider.
    /// </summary>
    void OnMouseUpAsButton()
    {
        //Возвращение стандартного скейла
        gameObject.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
        // Counting from 30 down to 1 takes 29 clicks, so with the reset every 30th click pays; at
        // the default of 0, the first click pays.
        if(Click <= 1){
            Click = 30;
            int VIP = 0;
            if (CameraObject.GetComponent<Shop>().OperInt > 0)
            {
                VIP += CameraObject.GetComponent<Shop>().OperP[CameraObject.GetComponent<Shop>().OperInt-1].Info2;
            }
            if(CameraObject.GetComponent<Shop>().CorpusInt > 0)
            {
                VIP += CameraObject.GetComponent<Shop>().CorpusB[CameraObject.GetComponent<Shop>().CorpusInt - 1].Pamayt;
            }
            VIP += CameraObject.Skills[0];
            CameraObject.MoneyS += Random.Range(WorksCheck[CheckWork].MinClick + (WorksCheck[CheckWork].MinClick / 100 * VIP), WorksCheck[CheckWork].MaxClick + (WorksCheck[CheckWork].MaxClick / 100 * VIP));
            // The owned Naush item's Info1 is added to both bounds of the experience roll.
            if (CameraObject.GetComponent<Shop>().NaushInt > 0)
            {
                CameraObject.MinXP += Random.Range(WorksCheck[CheckWork].MinXP + CameraObject.GetComponent<Shop>().NaushP[CameraObject.GetComponent<Shop>().NaushInt - 1].Info1, WorksCheck[CheckWork].MaxXP + CameraObject.GetComponent<Shop>().NaushP[CameraObject.GetComponent<Shop>().NaushInt - 1].Info1);
            }
            else
            {
                CameraObject.MinXP += Random.Range(WorksCheck[CheckWork].MinXP, WorksCheck[CheckWork].MaxXP);
            }
            // Experience is added before CheckXP runs, and MainScript's save runs after every
            // payout.
            CameraObject.CheckXP();
            CameraObject.SaveStringMain();
        }else
        {
            Click -=1;
        }
        // The singular wording is used only when exactly one click is left.
        if(Click != 1)
        {
            TextWorks[5].text = "ОСТАЛОСЬ " + Click + " КЛИК(ОВ)";
        }else
        {
            TextWorks[5].text = "ОСТАЛСЯ " + Click + " КЛИК";
        }
        // Counts every click, paying or not: starting from 0, the 121st click opens the ad and
        // restarts the count.
        if (CheckReklama == 120)
        {
            rec.OpenReklamaClick();
            CheckReklama = 0;
        }else
        {
            CheckReklama += 1;
        }
    }
    void OnMouseDown()
    {
        //Уменьшение кнопки для удобства нажатия
        gameObject.GetComponent<RectTransform>().localScale = new Vector2(0.95f, 0.95f);
    }
    /// <summary>
    /// Writes one entry "MinOnline,MaxOnline,MinClick,MaxClick;" per job, then
    /// "LvlWorks,PriceUP,CheckWork". With two jobs this gives "a,b,c,d;e,f,g,h;L,P,C", which is
    /// then digit-substituted and stored.
    /// </summary>
    public void SaveStringWorks()
    {
        // Null concatenates as empty, so the string is built fresh.
        SaveOneStringWorks = null;
        //Сохранение работ
        for (int i = 0; i != WorksCheck.Count; i++)
        {
            SaveOneStringWorks += WorksCheck[i].MinOnline + "," + WorksCheck[i].MaxOnline + "," + WorksCheck[i].MinClick + "," + WorksCheck[i].MaxClick;
            SaveOneStringWorks += ";";
        }
        // Сохранение доп работ #1
        SaveOneStringWorks += LvlWorks + "," + PriceUP + "," + CheckWork;
        //Шифрация работ
        EncryptionSaveLoad(1);
        //Сохранение
        ObscuredPrefs.SetString("SaveWorks", SaveOneStringWorks);
    }
    /// <summary>
    /// Fields are read by position, so WorksCheck must hold as many jobs as when the string was
    /// saved; int.Parse throws on a missing or malformed field.
    /// </summary>
    public void LoadStringWorks()
    {
        //Получение работ
        SaveOneStringWorks = ObscuredPrefs.GetString("SaveWorks");
        //Расшифровка работ
        EncryptionSaveLoad(2);
        //Развертывание работ в спиоск
        LoadWorks = SaveOneStringWorks.Split(';');
        for (int i = 0; i != WorksCheck.Count; i++)
        {
            LoadIntWorks = LoadWorks[i].Split(',');
            WorksCheck[i].MinOnline = int.Parse(LoadIntWorks[0]);
            WorksCheck[i].MaxOnline = int.Parse(LoadIntWorks[1]);
            WorksCheck[i].MinClick = int.Parse(LoadIntWorks[2]);
            WorksCheck[i].MaxClick = int.Parse(LoadIntWorks[3]);
            if (i != 2)
            {
                LoadIntWorks = null;
            }
        }
        //Развертывание работ в спиоск
        LoadIntWorks = LoadWorks[WorksCheck.Count].Split(',');
        LvlWorks = int.Parse(LoadIntWorks[0]);
        PriceUP = int.Parse(LoadIntWorks[1]);
        CheckWork = int.Parse(LoadIntWorks[2]);
    }
    void Update()
    {
        
    }
}
/// <summary>
/// A job set in the Inspector: its unlock level, per-minute and per-click ranges, the random raise
/// applied per upgrade, and the experience range per click payout.
/// </summary>
[System.Serializable]
public class Work
{
    [Tooltip("Название работы")]
    public string NameBIZ;
    [Tooltip("Иконка")]
    public Sprite Icon;
    [Tooltip("Уровень для работы")]
    public ObscuredInt LvlCheck;
    [Space]
    [Tooltip("Минимальный заработок в мин")]
    public ObscuredInt MinOnline;
    [Tooltip("Максимальный заработок в мин")]
    public ObscuredInt MaxOnline;
    [Space]
    [Tooltip("Минимальный заработок за клик")]
    public ObscuredInt MinClick;
    [Tooltip("Максимальный заработок за клик")]
    public ObscuredInt MaxClick;
    [Space]
    [Tooltip("Минимальная прибавка онлайн")]
    public ObscuredInt MinUPO;
    [Tooltip("Максимальная прибавка онлайн")]
    public ObscuredInt MaxUPO;
    [Tooltip("Минимальная прибавка за клик")]
    public ObscuredInt MinUPClick;
    [Tooltip("Максимальная прибавка за клик")]
    public ObscuredInt MaxUPClick;
    [Space]
    [Tooltip("Минимальная прибавка опыта")]
    public ObscuredInt MinXP;
    [Tooltip("Максимальная прибавка опыта")]
    public ObscuredInt MaxXP;
}
