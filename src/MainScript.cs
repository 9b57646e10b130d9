/*
 * Keeps the player's money, experience, level and disk use, and stores them as one line under the
 * key "SaveMain" in ObscuredPrefs. Awake loads that line when it is present, replacing whatever
 * the fields held. Saving joins six numbers with commas and swaps each digit for a letter; loading
 * reverses the swap and parses the numbers back in the same order. On quit it saves itself first,
 * then reaches the game, work and YouTube scripts through the camera's other components so they
 * save theirs.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

/// <summary>
/// The player: money, experience, level and disk use. It sits on the camera object beside Shop,
/// GameB and Biznes, and saves everything when the game quits.
/// </summary>
public class MainScript : MonoBehaviour
{
    [Tooltip("Деньги")]
    public ObscuredInt MoneyS;
    [Tooltip("Опыт")]
    public ObscuredInt MinXP;
    [Tooltip("Опыт до следующего уровня")]
    public ObscuredInt MaxXP;
    [Tooltip("Уровень")]
    public ObscuredInt LvlGame;
    [Space]
    [Tooltip("Занято на жестком диске")]
    public ObscuredInt MinDisk;
    [Tooltip("Объём жесткого диска")]
    public ObscuredInt MaxDisk;
    [Space]
    [Tooltip("Бонусы: [0] работа, [2] время игры, [3] подписчики, [4] просмотры")]
    public ObscuredInt[] Skills = new ObscuredInt[5];
    private string SaveOneStringMain;
    private string[] LoadMain;

    void Awake()
    {
        if (ObscuredPrefs.GetString("SaveMain") != string.Empty)
        {
            LoadStringMain();
        }
    }
    /// <summary>
    /// When MinXP reaches MaxXP the level goes up, the rest of MinXP stays, and the next level
    /// needs 100 more.
    /// </summary>
    public void CheckXP()
    {
        // Only one level is gained per call. With MinXP 250 and MaxXP 100 it leaves MinXP 150,
        // raises the level and sets MaxXP to 200; a second call then changes nothing, since 150 <
        // 200.
        if (MinXP >= MaxXP)
        {
            MinXP -= MaxXP;
            LvlGame++;
            MaxXP += 100;
        }
    }
    public void SaveStringMain()
    {
        SaveOneStringMain = null;
        // Format is "MoneyS,MinXP,MaxXP,LvlGame,MinDisk,MaxDisk", read back in this order.
        SaveOneStringMain += MoneyS + "," + MinXP + "," + MaxXP + "," + LvlGame + "," + MinDisk + "," + MaxDisk;
        EncryptionSaveLoad(1);
        ObscuredPrefs.SetString("SaveMain", SaveOneStringMain);
    }
    public void LoadStringMain()
    {
        SaveOneStringMain = ObscuredPrefs.GetString("SaveMain");
        EncryptionSaveLoad(2);
        LoadMain = SaveOneStringMain.Split(',');
        MoneyS = int.Parse(LoadMain[0]);
        MinXP = int.Parse(LoadMain[1]);
        MaxXP = int.Parse(LoadMain[2]);
        LvlGame = int.Parse(LoadMain[3]);
        MinDisk = int.Parse(LoadMain[4]);
        MaxDisk = int.Parse(LoadMain[5]);
    }
    public void EncryptionSaveLoad(int index)
    {
        if (index == 1)
        {
            SaveOneStringMain = SaveOneStringMain.Replace('1', 'o').Replace('2', 'c').Replace('3', 'h').Replace('4', 'e').Replace('5', 'n').Replace('6', 'y').Replace('7', 's').Replace('8', 't').Replace('9', 'a').Replace('0', 'l');
        }
        if (index == 2)
        {
            // Digits are blanked first, so only the letters written by a save turn back into
            // digits. Commas and a minus sign pass through both directions unchanged.
            SaveOneStringMain = SaveOneStringMain.Replace('1', ' ').Replace('2', ' ').Replace('3', ' ').Replace('4', ' ').Replace('5', ' ').Replace('6', ' ').Replace('7', ' ').Replace('8', ' ').Replace('9', ' ').Replace('0', ' ');
            SaveOneStringMain = SaveOneStringMain.Replace('o', '1').Replace('c', '2').Replace('h', '3').Replace('e', '4').Replace('n', '5').Replace('y', '6').Replace('s', '7').Replace('t', '8').Replace('a', '9').Replace('l', '0');
        }
    }
    void OnApplicationQuit()
    {
        SaveStringMain();
        GetComponent<GameB>().SaveStringGame();
        GetComponent<Shop>().WScript.SaveStringWorks();
        GetComponent<GameB>().YouS.SaveStringYoutube();
    }
}
