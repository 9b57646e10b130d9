/*
 * Simulates a video channel inside the game. It keeps the channel name and the subscriber, video
 * and view totals, plus three recent-video slots in LPY, each with its own stats. Start picks a
 * growth tier from PPY through CheckV and launches YouTubeCur, which every 120 seconds adds random
 * growth scaled by the Shop entries and the Skills on CameraObject. Recording runs through
 * OCInfoGame(2) and the TimerYou countdown; when the countdown ends it advances the game's
 * progress, XP and video count, then shifts the slots with NextVideo(1) and re-runs CheckV.
 * AFKCheckMoney applies one batch of growth multiplied by the hours in TimeS.tsy. Everything
 * persists as one delimited, digit-substituted string under "SaveYoutube", and panels are shown or
 * hidden by moving their RectTransforms off screen.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class Youtube : MonoBehaviour {
    /// <summary>
    /// Supplies LvlGame, Skills, MinXP and CheckXP, and its GameObject also carries the GameB and
    /// Shop components that much of this class reads through GetComponent.
    /// </summary>
    public MainScript    CameraObject;
    /// <summary>
    /// Holds the same GameBasa list that is also reached through
    /// CameraObject.GetComponent&lt;GameB&gt;(), and is used directly in the list, info, timer and
    /// slot-shift code.
    /// </summary>
    public GameB GB;
	public TimeCheck TimeS;

    [HideInInspector]
    public ObscuredLong Podpischiki;
    [HideInInspector]
    public ObscuredLong VideoGame;
    [HideInInspector]
    public ObscuredLong Prosmtri;

    [HideInInspector]
    public ObscuredLong CheckButon;
    /// <summary>
    /// Index into GB.GameBasa of the game whose info panel or recording is active; NextVideo(1)
    /// stores it as a string in LPY[0].ID.
    /// </summary>
    public ObscuredInt  InfoGameID;
    /// <summary>
    /// An empty value makes OpenYoutube(0) show the name entry panel YoutubeP[7].
    /// </summary>
    public ObscuredString NameYou;

	/// <summary>
	/// Recording texts: [0] game name, [1] seconds left, [2] current phase label.
	/// </summary>
	[HideInInspector]public Text[] InfoVideoText;
	public Text NameChennel;
    public Text PodpisText;
    public Text VideoText;
    public Text ProsmText;
	public Text NameCheckText;

    /// <summary>
    /// Panels by index: 0 channel, 1 game list, 2 tile container, 3 ScrollRect, 4 game info, 5
    /// button whose child Text is relabelled, 6 recording, 7 name entry.
    /// </summary>
    [HideInInspector]public GameObject[] YoutubeP;
	/// <summary>
	/// One panel per LPY slot, switched on when that slot is first filled.
	/// </summary>
	[HideInInspector]public GameObject[] InfoPanels;
    /// <summary>
    /// prefab[0] is the game tile; ButtonGame keeps the tiles created so OpenYoutube(3) can destroy
    /// them.
    /// </summary>
    [HideInInspector]public GameObject[] prefab;
    [HideInInspector]public GameObject[] ButtonGame;

    /// <summary>
    /// IntColor cycles 0 to 5 through textcolor, IntGame counts tiles in the current row of three,
    /// and IntGameCheck counts every tile placed.
    /// </summary>
    [HideInInspector]public int IntColor = 0;
    [HideInInspector]public int    IntGame = 0;
	[HideInInspector]public int    IntGameCheck = 0;

    /// <summary>
    /// Each textcolor entry is an "r;g;b" string of byte values, and SplitColorBuy holds the
    /// current one after splitting. Because IntColor runs 0 to 5, at least six entries are needed.
    /// </summary>
    [HideInInspector]public string[] SplitColorBuy;
    [HideInInspector]public string[] textcolor;

    /// <summary>
    /// GameProcent[0] shows completion and [1] the GameDOSCOMPLETED/GameDOSGET ratio; GameInt holds
    /// the percent, the count pair and the name.
    /// </summary>
    [HideInInspector]public Image[] GameProcent;
    [HideInInspector]public Text[]  GameInt;

    /// <summary>
    /// IntYouTube is the seconds left in a recording; CheckIntV is the index of the active PPY
    /// tier.
    /// </summary>
    public ObscuredInt IntYouTube;
    public ObscuredInt CheckIntV;

	[SpaceAttribute]
    [HideInInspector]public List<YouVideo> LPY = new List<YouVideo>();
    /// <summary>
    /// Tiers should be ordered by ascending VideoInt, because CheckV takes the first one whose
    /// VideoInt exceeds VideoGame.
    /// </summary>
    public List<PPYoutube>  PPY = new List<PPYoutube>();

    /// <summary>
    /// ProcGame and ProcDost are reciprocals of the totals used for fill amounts; CInfoYou is the
    /// remaining-seconds threshold at which the recording label changes phase.
    /// </summary>
    private float ProcGame;
    private float ProcDost;
	private float CInfoYou;

    /// <summary>
    /// Working buffer shared by save, load and EncryptionSaveLoad, which rewrites it in place.
    /// </summary>
    private string SaveOneStringYoutube;
    /// <summary>
    /// Pieces of the loaded string: LoadYoutube splits it on ';' and LoadIntYoutube splits one
    /// piece on ','.
    /// </summary>
    private string[] LoadYoutube;
    private string[] LoadIntYoutube;

	public void Awake () 
    {
        // Loads only when a save exists. Doing it in Awake means the stored VideoGame is already
        // in place when Start runs CheckV.
        if(ObscuredPrefs.GetString("SaveYoutube") != string.Empty)
        {
            LoadStringYoutube();
        }   
	}

    public void Start()
    {
        // CheckV must set CheckIntV before the coroutine first indexes PPY with it.
        CheckV();
        StartCoroutine(YouTubeCur());

    }
    public void NamePanel()
    {
        // An empty entry is ignored, so the name panel stays open until some text is typed.
        if(NameCheckText.text != string.Empty)
        {
            NameYou = (ObscuredString)NameCheckText.text;
            NameChennel.text = NameYou;
            YoutubeP[7].SetActive(false);
        }
    }
    /// <summary>
    /// index 0 opens the channel panel, 1 hides it, 2 opens the game list and builds its tiles, and
    /// 3 closes the list and destroys the tiles.
    /// </summary>
    public void OpenYoutube(int index)
    {
        if(index == 0)
        {
            if (NameYou == (ObscuredString)string.Empty)
            {
                YoutubeP[7].SetActive(true);
            }
            // The channel panel is shown by moving it on screen; index 1 hides it by moving it to
            // y -2000.
            YoutubeP[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
            NameChennel.text = NameYou;
            PodpisText.text = Podpischiki.ToString();
            VideoText.text = VideoGame.ToString();
            ProsmText.text = Prosmtri.ToString();

            // Each filled slot is redrawn. Its ID is parsed as an index into GameBasa, so a
            // non-numeric ID would make int.Parse throw a FormatException.
            if (LPY[0].ID != string.Empty)
            {
				InfoPanels[0].SetActive(true);
                LPY[0].TextInt[0].text = "ПРОХОЖДЕНИЕ " + CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[0].ID)].NameGame + " #" + LPY[0].Number;
                LPY[0].TextInt[1].text = LPY[0].Prosmotri.ToString();
                LPY[0].TextInt[2].text = LPY[0].Comments.ToString();
                LPY[0].TextInt[3].text = LPY[0].Like.ToString();
                LPY[0].TextInt[4].text = LPY[0].Dislike.ToString();
				LPY[0].Icon.sprite = CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[0].ID)].Icon;
            }
            if (LPY[1].ID != string.Empty)
            {
				InfoPanels[1].SetActive(true);
                LPY[1].TextInt[0].text = "ПРОХОЖДЕНИЕ " + CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[1].ID)].NameGame + " #" + LPY[1].Number;
                LPY[1].TextInt[1].text = LPY[1].Prosmotri.ToString();
                LPY[1].TextInt[2].text = LPY[1].Comments.ToString();
                LPY[1].TextInt[3].text = LPY[1].Like.ToString();
                LPY[1].TextInt[4].text = LPY[1].Dislike.ToString();
				LPY[1].Icon.sprite = CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[1].ID)].Icon;
            }
            if (LPY[2].ID != string.Empty)
            {
				InfoPanels[2].SetActive(true);
				LPY[2].TextInt[0].text = "ПРОХОЖДЕНИЕ " + CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[2].ID)].NameGame + " #" + LPY[2].Number;
                LPY[2].TextInt[1].text = LPY[2].Prosmotri.ToString();
                LPY[2].TextInt[2].text = LPY[2].Comments.ToString();
                LPY[2].TextInt[3].text = LPY[2].Like.ToString();
                LPY[2].TextInt[4].text = LPY[2].Dislike.ToString();
				LPY[2].Icon.sprite = CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[2].ID)].Icon;
            }
        }
        if(index == 1)
        {
            YoutubeP[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-2000);
        }
        if(index == 2)
        {
            // The list is rebuilt from scratch on every opening, so OpenYoutube(3) must run in
            // between or older tiles remain.
            YoutubeP[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);

            for(int a = 0;a!=GB.GameBasa.Count; a++)
            {
                // Lists a bought game whose replay count GameLP matches its completions but hasn't
                // reached GameGET. For example, GameGET 5, GameCOMPLETED 2 and GameLP 2 qualifies.
                if(GB.GameBasa[a].GameGET != GB.GameBasa[a].GameLP && GB.GameBasa[a].GameLP == GB.GameBasa[a].GameCOMPLETED && GB.GameBasa[a].CheckBuy == 1)
                {
                    // Takes the next tile colour and wraps after the sixth, so colours repeat
                    // every six tiles.
                    SplitColorBuy = textcolor[IntColor].Split(';');
                    IntColor++;
                    if (IntColor == 6)
                    {
                        IntColor = 0;
                    }
                    GameObject tile = Instantiate(prefab[0]);
                    tile.transform.SetParent(YoutubeP[2].transform, false);
                    // IDGame is then used as a GameBasa index for the icon and name, which relies
                    // on it equalling the entry's position in the list.
                    tile.GetComponent<GamePrefab>().ID = GB.GameBasa[a].IDGame;
                    tile.GetComponent<GamePrefab>().Icon.sprite = GB.GameBasa[tile.GetComponent<GamePrefab>().ID].Icon;
                    tile.GetComponent<GamePrefab>().InfoBasa[0].text = GB.GameBasa[tile.GetComponent<GamePrefab>().ID].NameGameImage;
                    tile.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                    IntGameCheck++;
					// Grows the container when the 4th, 7th, 10th... tile arrives. IntGame reaches
					// 3 after three tiles, so the next tile adds one 340-unit row, shifts the
					// container down by 170 and restarts the row count.
					if (IntGame == 3)
					{
						YoutubeP[2].GetComponent<RectTransform>().sizeDelta = new Vector2(1020, YoutubeP[2].GetComponent<RectTransform>().sizeDelta.y+340);
                        YoutubeP[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, YoutubeP[2].GetComponent<RectTransform>().anchoredPosition.y-170);
						IntGame = 0;
					}
					IntGame++;
					// Taken together, these three checks leave scrolling disabled for 1 to 9 tiles
					// and enable it from the tenth tile onward.
					if (IntGameCheck < 4)
					{
						YoutubeP[3].GetComponent<ScrollRect>().enabled = false;
					}
					if (IntGameCheck < 7)
					{
						YoutubeP[3].GetComponent<ScrollRect>().enabled = false;
					}
					if (IntGameCheck < 10)
					{
						YoutubeP[3].GetComponent<ScrollRect>().enabled = false;
					}
                    else
                    {
                        YoutubeP[3].GetComponent<ScrollRect>().enabled = true;
                    }
                    // Convert.ToByte throws if a colour component is not a number from 0 to 255.
                    tile.GetComponent<Image>().color = new Color32(System.Convert.ToByte(SplitColorBuy[0]), System.Convert.ToByte(SplitColorBuy[1]), System.Convert.ToByte(SplitColorBuy[2]), 255);
                    // ButtonGame must have room for every tile placed, since CheckButon only grows
                    // until OpenYoutube(3).
                    ButtonGame[CheckButon] = tile;
                    CheckButon++;
                }
                // Lists a bought game that is fully completed and has never been replayed. It
                // cannot also match the first condition, which needs GameLP to equal GameCOMPLETED
                // while differing from GameGET, so each game gets at most one tile.
                if (GB.GameBasa[a].GameGET == GB.GameBasa[a].GameCOMPLETED && GB.GameBasa[a].GameLP == 0 && GB.GameBasa[a].CheckBuy == 1)
                {
                    SplitColorBuy = textcolor[IntColor].Split(';');
                    IntColor++;
                    if (IntColor == 6)
                    {
                        IntColor = 0;
                    }
                    GameObject tile = Instantiate(prefab[0]);
                    tile.transform.SetParent(YoutubeP[2].transform, false);
                    tile.GetComponent<GamePrefab>().ID = GB.GameBasa[a].IDGame;
                    tile.GetComponent<GamePrefab>().Icon.sprite = GB.GameBasa[tile.GetComponent<GamePrefab>().ID].Icon;
                    tile.GetComponent<GamePrefab>().InfoBasa[0].text = GB.GameBasa[tile.GetComponent<GamePrefab>().ID].NameGameImage;
                    tile.GetComponent<GamePrefab>().CameraObject = CameraObject.GetComponent<GameB>();
                    IntGameCheck++;
                    if (IntGame == 3)
                    {
                        YoutubeP[2].GetComponent<RectTransform>().sizeDelta = new Vector2(1020, YoutubeP[2].GetComponent<RectTransform>().sizeDelta.y + 340);
                        YoutubeP[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, YoutubeP[2].GetComponent<RectTransform>().anchoredPosition.y - 170);
                        IntGame = 0;
                    }
                    IntGame++;
                    if (IntGameCheck < 4)
                    {
                        YoutubeP[3].GetComponent<ScrollRect>().enabled = false;
                    }
                    if (IntGameCheck < 7)
                    {
                        YoutubeP[3].GetComponent<ScrollRect>().enabled = false;
                    }
                    if (IntGameCheck < 10)
                    {
                        YoutubeP[3].GetComponent<ScrollRect>().enabled = false;
                    }
                    else
                    {
                        YoutubeP[3].GetComponent<ScrollRect>().enabled = true;
                    }
                    tile.GetComponent<Image>().color = new Color32(System.Convert.ToByte(SplitColorBuy[0]), System.Convert.ToByte(SplitColorBuy[1]), System.Convert.ToByte(SplitColorBuy[2]), 255);
                    ButtonGame[CheckButon] = tile;
                    CheckButon++;

                }
            }
        }
        if(index == 3)
        {
            // Counters restart so the next opening begins with the first colour and an empty row.
            IntColor = 0;
            IntGame = 0;
	        IntGameCheck = 0;
            CheckButon = 0;

            YoutubeP[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(1200, 0);
            // The loop covers GameBasa.Count entries, so ButtonGame must be at least that long.
            for (int a = 0; a != GB.GameBasa.Count; a++)
            {
                Destroy(ButtonGame[a]);
            }
        }
    }
    /// <summary>
    /// index 0 shows the info panel for InfoGameID, 1 hides it, and 2 starts recording that game.
    /// </summary>
    public void OCInfoGame(int index)
    {
        if(index == 0)
        {
            YoutubeP[4].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
            // Fill is completions times 1/GameGET. For example, GameGET 4 and GameCOMPLETED 3 give
            // 0.75, shown as "75%".
            ProcGame = 1f / GB.GameBasa[InfoGameID].GameGET;
            ProcDost = 1f / GB.GameBasa[InfoGameID].GameDOSGET;

            GameProcent[0].fillAmount = GB.GameBasa[InfoGameID].GameCOMPLETED * ProcGame;
            GameProcent[1].fillAmount = GB.GameBasa[InfoGameID].GameDOSCOMPLETED * ProcDost;
            // The int cast truncates, so 2 of 3 shows as 66%.
            GameInt[0].text = (int)(GameProcent[0].fillAmount * 100) + "%";
            GameInt[1].text = GB.GameBasa[InfoGameID].GameDOSCOMPLETED + "/" + GB.GameBasa[InfoGameID].GameDOSGET;
            GameInt[2].text = GB.GameBasa[InfoGameID].NameGame;
            // When every pass is done, the action button switches to its replay label.
            if(GB.GameBasa[InfoGameID].GameGET == GB.GameBasa[InfoGameID].GameCOMPLETED)
            {
                YoutubeP[5].GetComponentInChildren<Text>().text = "ПЕРЕПРОИТИ";
            }
            else
            {
                YoutubeP[5].GetComponentInChildren<Text>().text = "ПРОИТИ ИГРУ";
            }
        }
        if(index == 1)
        {
            YoutubeP[4].GetComponent<RectTransform>().anchoredPosition = new Vector2(2400, 0);
        }
        if(index == 2)
        {

            // Replaying a completed game resets both progress counters, so completion starts again
            // from zero.
            if(GB.GameBasa[InfoGameID].GameCOMPLETED == GB.GameBasa[InfoGameID].GameGET)
            {
                GB.GameBasa[InfoGameID].GameCOMPLETED = 0;
                GB.GameBasa[InfoGameID].GameDOSCOMPLETED = 0;
            }

            // Recording takes 210 seconds plus 2 per level, and CInfoYou is a seventh of that
            // under integer division. For example, LvlGame 10 gives 230 seconds with a threshold
            // of 32, so the last 32 seconds show the editing label.
            IntYouTube = 210+ CameraObject.LvlGame*2;
			CInfoYou = IntYouTube / 7;

            // The info panel and the game list are closed first, and OpenYoutube(3) destroys the
            // tiles before the recording panel moves in.
            OCInfoGame(1);
            OpenYoutube(3);

            InfoVideoText[0].text = GB.GameBasa[InfoGameID].NameGame;
            YoutubeP[6].GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);
            StartCoroutine(TimerYou());
            // The label is written at once so the full duration shows before the first one-second
            // tick.
            InfoVideoText[1].text = "ОСТАЛОСЬ " + IntYouTube + " СЕК";
        }
    }
    /// <summary>
    /// Picks the first tier whose VideoInt exceeds VideoGame. With thresholds 10, 50 and 200 and
    /// VideoGame 30, CheckIntV becomes 1. Above 199 with no higher threshold, every pass assigns,
    /// so the last tier wins. Otherwise, if no tier qualifies, the previous value stays.
    /// </summary>
    private void CheckV()
    {
        for(int a = 0;a!=PPY.Count;a++)
        {
            if(VideoGame < PPY[a].VideoInt)
            {
                CheckIntV = a;
                break;
            }
            if(VideoGame > 199)
            {
                CheckIntV = a;
            }
        }
    }
    /// <summary>
    /// index 0 fills an empty later slot from the one before it, adding that slot's stats and
    /// titling it with the game's current GameLP. index 1 pushes the video for InfoGameID into slot
    /// 0.
    /// </summary>
    public void NextVideo(int index)
    {
        if(index == 0)
        {
            // Slot 2 is handled before slot 1, so slot 1 can receive slot 0's data in the same
            // call once slot 2 has taken its copy.
            if(LPY[2].ID == string.Empty && LPY[1].ID != string.Empty)
            {
                LPY[2].ID = LPY[1].ID;
                LPY[2].Prosmotri += LPY[1].Prosmotri;
                LPY[2].Comments += LPY[1].Comments;
                LPY[2].Like += LPY[1].Like;
                LPY[2].Dislike += LPY[1].Dislike;

                LPY[2].TextInt[0].text = "ПРОХОЖДЕНИЕ " + CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[2].ID)].NameGame + " #"  + CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[2].ID)].GameLP;
                LPY[2].TextInt[1].text = LPY[2].Prosmotri.ToString();
                LPY[2].TextInt[2].text = LPY[2].Comments.ToString();
                LPY[2].TextInt[3].text = LPY[2].Like.ToString();
                LPY[2].TextInt[4].text = LPY[2].Dislike.ToString();
				LPY[2].Icon.sprite = CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[2].ID)].Icon;
            }          
            if(LPY[1].ID == string.Empty && LPY[0].ID != string.Empty)
            {
                LPY[1].ID = LPY[0].ID;
                LPY[1].Prosmotri += LPY[0].Prosmotri;
                LPY[1].Comments += LPY[0].Comments;
                LPY[1].Like += LPY[0].Like;
                LPY[1].Dislike += LPY[0].Dislike;

                LPY[1].TextInt[0].text = "ПРОХОЖДЕНИЕ " + CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[1].ID)].NameGame + " #" + CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[1].ID)].GameLP;
                LPY[1].TextInt[1].text = LPY[1].Prosmotri.ToString();
                LPY[1].TextInt[2].text = LPY[1].Comments.ToString();
                LPY[1].TextInt[3].text = LPY[1].Like.ToString();
                LPY[1].TextInt[4].text = LPY[1].Dislike.ToString();
				LPY[1].Icon.sprite = CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[1].ID)].Icon;
            }
        }
        if (index == 1)
        {
            // With all three slots full, the oldest video in slot 2 is overwritten. Slot 1 moves
            // to 2, slot 0 moves to 1, and the new video goes into slot 0.
            if (LPY[0].ID != string.Empty && LPY[1].ID != string.Empty && LPY[2].ID != string.Empty)
            {
                LPY[2].ID = LPY[1].ID;
                LPY[2].Prosmotri = LPY[1].Prosmotri;
                LPY[2].Comments = LPY[1].Comments;
                LPY[2].Like = LPY[1].Like;
                LPY[2].Dislike = LPY[1].Dislike;
                LPY[2].Number = LPY[1].Number;

                LPY[2].TextInt[0].text = "ПРОХОЖДЕНИЕ " + GB.GameBasa[int.Parse(LPY[2].ID)].NameGame + " #" + LPY[2].Number;
                LPY[2].TextInt[1].text = LPY[2].Prosmotri.ToString();
                LPY[2].TextInt[2].text = LPY[2].Comments.ToString();
                LPY[2].TextInt[3].text = LPY[2].Like.ToString();
                LPY[2].TextInt[4].text = LPY[2].Dislike.ToString();
				LPY[2].Icon.sprite = GB.GameBasa[int.Parse(LPY[2].ID)].Icon;

				LPY[1].ID = LPY[0].ID;
                LPY[1].Prosmotri = LPY[0].Prosmotri;
                LPY[1].Comments = LPY[0].Comments;
                LPY[1].Like = LPY[0].Like;
                LPY[1].Dislike = LPY[0].Dislike;
                LPY[1].Number = LPY[0].Number;

                LPY[1].TextInt[0].text = "ПРОХОЖДЕНИЕ " + GB.GameBasa[int.Parse(LPY[1].ID)].NameGame + " #" + LPY[1].Number;
                LPY[1].TextInt[1].text = LPY[1].Prosmotri.ToString();
                LPY[1].TextInt[2].text = LPY[1].Comments.ToString();
                LPY[1].TextInt[3].text = LPY[1].Like.ToString();
                LPY[1].TextInt[4].text = LPY[1].Dislike.ToString();
				LPY[1].Icon.sprite = GB.GameBasa[int.Parse(LPY[1].ID)].Icon;

				LPY[0].ID = InfoGameID.ToString();
                LPY[0].Prosmotri = 0;
                LPY[0].Comments = 0;
                LPY[0].Like = 0;
                LPY[0].Dislike = 0;
                // Number comes from GameLP, which TimerYou has already incremented before calling
                // here, so it is the new pass number.
                LPY[0].Number = GB.GameBasa[int.Parse(LPY[0].ID)].GameLP;

                LPY[0].TextInt[0].text = "ПРОХОЖДЕНИЕ " + GB.GameBasa[int.Parse(LPY[0].ID)].NameGame + " #" + LPY[0].Number;
                LPY[0].TextInt[1].text = LPY[0].Prosmotri.ToString();
                LPY[0].TextInt[2].text = LPY[0].Comments.ToString();
                LPY[0].TextInt[3].text = LPY[0].Like.ToString();
                LPY[0].TextInt[4].text = LPY[0].Dislike.ToString();
				LPY[0].Icon.sprite = GB.GameBasa[int.Parse(LPY[0].ID)].Icon;
			}
			else
            {
				// With free slots, each occupied slot moves one step older and its source is
				// cleared. For example, with only slot 0 filled, it moves to slot 1 and the new
				// video takes slot 0, leaving slot 2 empty.
				if (LPY[2].ID == string.Empty && LPY[1].ID != string.Empty)
				{
					InfoPanels[2].SetActive(true);
					LPY[2].ID = LPY[1].ID;
					LPY[2].Prosmotri = LPY[1].Prosmotri;
					LPY[2].Comments = LPY[1].Comments;
					LPY[2].Like = LPY[1].Like;
					LPY[2].Dislike = LPY[1].Dislike;
					LPY[2].Number = LPY[1].Number;

					LPY[2].TextInt[0].text = "ПРОХОЖДЕНИЕ " + GB.GameBasa[int.Parse(LPY[2].ID)].NameGame + " #" + LPY[2].Number;
					LPY[2].TextInt[1].text = LPY[2].Prosmotri.ToString();
					LPY[2].TextInt[2].text = LPY[2].Comments.ToString();
					LPY[2].TextInt[3].text = LPY[2].Like.ToString();
					LPY[2].TextInt[4].text = LPY[2].Dislike.ToString();
					LPY[2].Icon.sprite = GB.GameBasa[int.Parse(LPY[2].ID)].Icon;

					LPY[1].ID = string.Empty;
				}
				if (LPY[1].ID == string.Empty && LPY[0].ID != string.Empty)
				{
					InfoPanels[1].SetActive(true);
					LPY[1].ID = LPY[0].ID;
					LPY[1].Prosmotri = LPY[0].Prosmotri;
					LPY[1].Comments = LPY[0].Comments;
					LPY[1].Like = LPY[0].Like;
					LPY[1].Dislike = LPY[0].Dislike;
					LPY[1].Number = LPY[0].Number;

					LPY[1].TextInt[0].text = "ПРОХОЖДЕНИЕ " + GB.GameBasa[int.Parse(LPY[1].ID)].NameGame + " #" + LPY[1].Number;
					LPY[1].TextInt[1].text = LPY[1].Prosmotri.ToString();
					LPY[1].TextInt[2].text = LPY[1].Comments.ToString();
					LPY[1].TextInt[3].text = LPY[1].Like.ToString();
					LPY[1].TextInt[4].text = LPY[1].Dislike.ToString();
					LPY[1].Icon.sprite = GB.GameBasa[int.Parse(LPY[1].ID)].Icon;

					LPY[0].ID = string.Empty;
				}
				if(LPY[0].ID == string.Empty)
                {
					InfoPanels[0].SetActive(true);
					LPY[0].ID = InfoGameID.ToString();
					LPY[0].Prosmotri = 0;
					LPY[0].Comments = 0;
					LPY[0].Like = 0;
					LPY[0].Dislike = 0;
					LPY[0].Number = GB.GameBasa[int.Parse(LPY[0].ID)].GameLP;

					LPY[0].TextInt[0].text = "ПРОХОЖДЕНИЕ " + GB.GameBasa[int.Parse(LPY[0].ID)].NameGame + " #" + LPY[0].Number;
					LPY[0].TextInt[1].text = LPY[0].Prosmotri.ToString();
					LPY[0].TextInt[2].text = LPY[0].Comments.ToString();
					LPY[0].TextInt[3].text = LPY[0].Like.ToString();
					LPY[0].TextInt[4].text = LPY[0].Dislike.ToString();
					LPY[0].Icon.sprite = GB.GameBasa[int.Parse(LPY[0].ID)].Icon;
				}
			}
        }
    }
    /// <summary>
    /// Runs until the component stops. Each 120-second tick rolls growth once per filled slot, then
    /// once more for all older videos together.
    /// </summary>
    IEnumerator YouTubeCur()
    {
        while(true)
        {
            yield return new WaitForSeconds(120);
            // A channel with no videos gets no growth at all.
            if(VideoGame > 0)
            {
                if(LPY[0].ID != string.Empty)
                {
                    // Unity's integer Random.Range excludes its maximum, so ProsmotriMax itself is
                    // never rolled unless it equals ProsmotriMin.
                    int HPProsmotri = Random.Range(PPY[CheckIntV].ProsmotriMin,PPY[CheckIntV].ProsmotriMax);

                    int HPBonusProsmotri = 0;
                    // Bonus percent is the Info1 of the owned MicrofonP entry plus Skills[4]; a
                    // MicrofonInt of 0 means no entry applies.
                    if(CameraObject.GetComponent<Shop>().MicrofonInt > 0)
                    {
                        HPBonusProsmotri += CameraObject.GetComponent<Shop>().MicrofonP[CameraObject.GetComponent<Shop>().MicrofonInt - 1].Info1;
                    }
                    HPBonusProsmotri += CameraObject.Skills[4];

                    // Views are base plus base/100 times the bonus, plus subs/100 times 1 to 9,
                    // all in integer division. For example, base 250, bonus 20 and 1530 subs with
                    // a roll of 4 give 250 + 40 + 60 = 350. A base under 100 gains nothing from
                    // the bonus.
                    HPProsmotri = HPProsmotri + HPProsmotri / 100 * HPBonusProsmotri + (int)(Podpischiki / 100) * Random.Range(1, 10);
                    Prosmtri += HPProsmotri;



                    // Subscribers use the same pattern with the WebcamP Info2 bonus and Skills[3],
                    // plus views/100 times 1 to 4. For example, 350 views add 3 times the roll.
                    int HPProstYou = Random.Range(PPY[CheckIntV].PodpidkiMin, PPY[CheckIntV].PodpidkiMax);

                    int HPBonusPodpisiki = 0;
                    if (CameraObject.GetComponent<Shop>().WebcamInt > 0)
                    {
                        HPBonusPodpisiki += CameraObject.GetComponent<Shop>().WebcamP[CameraObject.GetComponent<Shop>().WebcamInt - 1].Info2;
                    }
                    HPBonusPodpisiki += CameraObject.Skills[3];

                    HPProstYou = HPProstYou + HPProstYou / 100 * HPBonusPodpisiki + HPProsmotri / 100 * Random.Range(1, 5);
                    Podpischiki += HPProstYou;

					




                    //надпись
                    LPY[0].Prosmotri += HPProsmotri;
					// Comments, likes and dislikes each add views/100 times a random factor plus a
					// flat tier roll. Below 100 views only the flat roll counts.
					LPY[0].Comments += (HPProsmotri / 100 * Random.Range(1, 20) + Random.Range(PPY[CheckIntV].СommMin , PPY[CheckIntV].СommMax));
					LPY[0].Like += (HPProsmotri / 100 * Random.Range(5, 25) + Random.Range(PPY[CheckIntV].LikeMin, PPY[CheckIntV].LikeMax));
					LPY[0].Dislike += (HPProsmotri / 100 * Random.Range(1, 15) + Random.Range(PPY[CheckIntV].DisLikeMin, PPY[CheckIntV].DisLikeMax));

					
					LPY[0].TextInt[1].text = LPY[0].Prosmotri.ToString();
					LPY[0].TextInt[2].text =  LPY[0].Comments.ToString();
					LPY[0].TextInt[3].text =  LPY[0].Like.ToString();
					LPY[0].TextInt[4].text =  LPY[0].Dislike.ToString();
					// Only the numbers and the icon are refreshed here; the title text keeps
					// whatever OpenYoutube or NextVideo last wrote.
					LPY[0].Icon.sprite = CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[0].ID)].Icon;
                }
                if(LPY[1].ID != string.Empty)
                {
                    int HPProsmotri = Random.Range(PPY[CheckIntV].ProsmotriMin,PPY[CheckIntV].ProsmotriMax);
                    int HPBonusProsmotri = 0;
                    if(CameraObject.GetComponent<Shop>().MicrofonInt > 0)
                    {
                        HPBonusProsmotri += CameraObject.GetComponent<Shop>().MicrofonP[CameraObject.GetComponent<Shop>().MicrofonInt - 1].Info1;
                    }

                    HPBonusProsmotri += CameraObject.Skills[4];
					HPProsmotri = HPProsmotri + HPProsmotri / 100 * HPBonusProsmotri + (int)(Podpischiki / 100) * Random.Range(1,10);
					Prosmtri += HPProsmotri;

                    int HPProstYou = Random.Range(PPY[CheckIntV].PodpidkiMin, PPY[CheckIntV].PodpidkiMax);
                    int HPBonusPodpisiki = 0;
                    if (CameraObject.GetComponent<Shop>().WebcamInt > 0)
                    {
                        HPBonusPodpisiki += CameraObject.GetComponent<Shop>().WebcamP[CameraObject.GetComponent<Shop>().WebcamInt - 1].Info2;
                    }

                    HPBonusPodpisiki += CameraObject.Skills[3];
                    HPProstYou = HPProstYou + HPProstYou / 100 * HPBonusPodpisiki + HPProsmotri / 100 * Random.Range(1, 5);
					Podpischiki += HPProstYou;



					//надпись
					LPY[1].Prosmotri += HPProsmotri;
					LPY[1].Comments += (HPProsmotri / 100 * Random.Range(1, 20) + Random.Range(PPY[CheckIntV].СommMin, PPY[CheckIntV].СommMax));
					LPY[1].Like += (HPProsmotri / 100 * Random.Range(5, 25) + Random.Range(PPY[CheckIntV].LikeMin, PPY[CheckIntV].LikeMax));
					LPY[1].Dislike += (HPProsmotri / 100 * Random.Range(1, 15) + Random.Range(PPY[CheckIntV].DisLikeMin, PPY[CheckIntV].DisLikeMax));


					LPY[1].TextInt[1].text = LPY[1].Prosmotri.ToString();
					LPY[1].TextInt[2].text = LPY[1].Comments.ToString();
					LPY[1].TextInt[3].text = LPY[1].Like.ToString();
					LPY[1].TextInt[4].text = LPY[1].Dislike.ToString();
					LPY[1].Icon.sprite = CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[1].ID)].Icon;
				}
                if(LPY[2].ID != string.Empty)
                {
					int HPProsmotri = Random.Range(PPY[CheckIntV].ProsmotriMin,PPY[CheckIntV].ProsmotriMax);
					int HPBonusProsmotri = 0;
					if (CameraObject.GetComponent<Shop>().MicrofonInt > 0)
					{
                        HPBonusProsmotri += CameraObject.GetComponent<Shop>().MicrofonP[CameraObject.GetComponent<Shop>().MicrofonInt - 1].Info1;
					}

                    HPBonusProsmotri += CameraObject.Skills[4];
                    HPProsmotri = HPProsmotri + HPProsmotri / 100 * HPBonusProsmotri + (int)(Podpischiki / 100) * Random.Range(1, 10);
					Prosmtri += HPProsmotri;

					int HPProstYou = Random.Range(PPY[CheckIntV].PodpidkiMin, PPY[CheckIntV].PodpidkiMax);
					int HPBonusPodpisiki = 0;
					if (CameraObject.GetComponent<Shop>().WebcamInt > 0)
					{
                        HPBonusPodpisiki += CameraObject.GetComponent<Shop>().WebcamP[CameraObject.GetComponent<Shop>().WebcamInt - 1].Info2;
					}

                    HPBonusPodpisiki += CameraObject.Skills[3];
                    HPProstYou = HPProstYou + HPProstYou / 100 * HPBonusPodpisiki + HPProsmotri / 100 * Random.Range(1, 5);
					Podpischiki += HPProstYou;



					//надпись
					LPY[2].Prosmotri += HPProsmotri;
					LPY[2].Comments += (HPProsmotri / 100 * Random.Range(1, 20) + Random.Range(PPY[CheckIntV].СommMin, PPY[CheckIntV].СommMax));
					LPY[2].Like += (HPProsmotri / 100 * Random.Range(5, 25) + Random.Range(PPY[CheckIntV].LikeMin, PPY[CheckIntV].LikeMax));
					LPY[2].Dislike += (HPProsmotri / 100 * Random.Range(1, 15) + Random.Range(PPY[CheckIntV].DisLikeMin, PPY[CheckIntV].DisLikeMax));

					LPY[2].TextInt[1].text = LPY[2].Prosmotri.ToString();
					LPY[2].TextInt[2].text = LPY[2].Comments.ToString();
					LPY[2].TextInt[3].text = LPY[2].Like.ToString();
					LPY[2].TextInt[4].text = LPY[2].Dislike.ToString();
					LPY[2].Icon.sprite = CameraObject.GetComponent<GameB>().GameBasa[int.Parse(LPY[2].ID)].Icon;
                }
                // Videos beyond the three slots share one roll scaled by VideoGame - 3 and raise
                // only the channel totals. For example, VideoGame 8 and a roll of 300 views add
                // 1500.
                if(VideoGame > 3)
                {
					int HPProsmotri = Random.Range(PPY[CheckIntV].ProsmotriMin, PPY[CheckIntV].ProsmotriMax);
					int HPBonusProsmotri = 0;
					if (CameraObject.GetComponent<Shop>().MicrofonInt > 0)
					{
						HPBonusProsmotri += CameraObject.GetComponent<Shop>().MicrofonP[CameraObject.GetComponent<Shop>().MicrofonInt - 1].Info1;
					}
					HPBonusProsmotri += CameraObject.Skills[4];

					HPProsmotri = HPProsmotri + HPProsmotri / 100 * HPBonusProsmotri + (int)(Podpischiki / 100) * Random.Range(1, 10);
                    Prosmtri += HPProsmotri * (VideoGame - 3);

				



					int HPProstYou = Random.Range(PPY[CheckIntV].PodpidkiMin, PPY[CheckIntV].PodpidkiMax);


					int HPBonusPodpisiki = 0;
					if (CameraObject.GetComponent<Shop>().WebcamInt > 0)
					{
						HPBonusPodpisiki += CameraObject.GetComponent<Shop>().WebcamP[CameraObject.GetComponent<Shop>().WebcamInt - 1].Info2;
					}


					HPBonusPodpisiki += CameraObject.Skills[3];
						
					HPProstYou = HPProstYou + HPProstYou / 100 * HPBonusPodpisiki + HPProsmotri / 100 * Random.Range(1, 5);
					Podpischiki += HPProstYou * (VideoGame -3) ;

                } 
                // Channel totals on screen update once per tick, after all slots are processed.
                PodpisText.text = Podpischiki.ToString();
                ProsmText.text = Prosmtri.ToString();

            }
        }
    }
    /// <summary>
    /// Counts down IntYouTube once per second and applies the results of a finished recording.
    /// </summary>
    IEnumerator TimerYou()
    {
        while(true)
        {
            yield return new WaitForSeconds(1);
            IntYouTube--;

            // Finishing moves the recording panel away and advances both the completion count and
            // the replay count GameLP.
            if(IntYouTube <= 0)
            {           
                YoutubeP[6].GetComponent<RectTransform>().anchoredPosition = new Vector2(3600, 0);
                GB.GameBasa[InfoGameID].GameCOMPLETED++;
                GB.GameBasa[InfoGameID].GameLP++;
                // Adds a random amount from ratio-1 to ratio+2, where ratio is GameDOSGET /
                // GameGET in integer division. For example, 30 and 5 give a ratio of 6, so 5 to 8
                // are added.
                GB.GameBasa[InfoGameID].GameDOSCOMPLETED += Random.Range(GB.GameBasa[InfoGameID].GameDOSGET / GB.GameBasa[InfoGameID].GameGET - 1, GB.GameBasa[InfoGameID].GameDOSGET / GB.GameBasa[InfoGameID].GameGET + 3);
                // If the tally passes its target, the target is raised to match, which keeps the
                // info panel's second fill at no more than full.
                if(GB.GameBasa[InfoGameID].GameDOSCOMPLETED >= GB.GameBasa[InfoGameID].GameDOSGET)
                {
                    GB.GameBasa[InfoGameID].GameDOSGET = GB.GameBasa[InfoGameID].GameDOSCOMPLETED;
                }

                // XP is 5 to 19 by default; an owned NaushP entry shifts both bounds up by its
                // Info1.
                if (CameraObject.GetComponent<Shop>().NaushInt > 0)
                {
                    CameraObject.MinXP += Random.Range(5+ CameraObject.GetComponent<Shop>().NaushP[CameraObject.GetComponent<Shop>().NaushInt - 1].Info1, 20 + CameraObject.GetComponent<Shop>().NaushP[CameraObject.GetComponent<Shop>().NaushInt - 1].Info1);
                }
                else
                {
                    CameraObject.MinXP += Random.Range(5, 20);
                }
                // The count rises before NextVideo and CheckV, so the slot shift and tier choice
                // both see the new video.
                VideoGame++;

                NextVideo(1);
                CheckV();
                CameraObject.CheckXP();
                VideoText.text = VideoGame.ToString();
                // The break is what ends this coroutine.
                StopCoroutine(TimerYou());
                break;
            }
            // While more seconds remain than CInfoYou the label shows the playing phase; for the
            // last CInfoYou seconds it shows the editing phase.
            if (CInfoYou < IntYouTube)
            {
                InfoVideoText[2].text = "ПРОХОДИМ ИГРУ";    
            }
            else
            {
                InfoVideoText[2].text = "МОНТИРУЕМ ВИДЕО";
            }
			InfoVideoText[1].text = "ОСТАЛОСЬ " + IntYouTube + " СЕК";
        }
    } 
	/// <summary>
	/// Grants growth for time away in one step, using the same formulas as YouTubeCur. Slot stats
	/// and totals change, but no Text is refreshed here.
	/// </summary>
	public void AFKCheckMoney()
	{
        // Whole hours from tsy: Hours plus 24 per Day; any smaller units are dropped.
        int Timerlong = TimeS.tsy.Hours + TimeS.tsy.Days*24;

		if (VideoGame > 0)
		{
			if (LPY[0].ID != string.Empty)
			{
				int HPProsmotri = Random.Range(PPY[CheckIntV].ProsmotriMin, PPY[CheckIntV].ProsmotriMax);

				int HPBonusProsmotri = 0;
				if (CameraObject.GetComponent<Shop>().MicrofonInt > 0)
				{
					HPBonusProsmotri += CameraObject.GetComponent<Shop>().MicrofonP[CameraObject.GetComponent<Shop>().MicrofonInt - 1].Info1;
				}
				HPBonusProsmotri += CameraObject.Skills[4];

				HPProsmotri = HPProsmotri + HPProsmotri / 100 * HPBonusProsmotri + (int)(Podpischiki / 100) * Random.Range(1, 10);
                // Adding gain times hours multiplies the gain by hours + 1. For example, 5 hours
                // turns 300 views into 1800, and zero hours still grants one normal roll.
                HPProsmotri += HPProsmotri * Timerlong;
				Prosmtri += HPProsmotri;



				int HPProstYou = Random.Range(PPY[CheckIntV].PodpidkiMin, PPY[CheckIntV].PodpidkiMax);

				int HPBonusPodpisiki = 0;
				if (CameraObject.GetComponent<Shop>().WebcamInt > 0)
				{
					HPBonusPodpisiki += CameraObject.GetComponent<Shop>().WebcamP[CameraObject.GetComponent<Shop>().WebcamInt - 1].Info2;
				}
				HPBonusPodpisiki += CameraObject.Skills[3];

				// The subscriber roll reads the already multiplied views, then is itself
				// multiplied by hours + 1.
				HPProstYou = HPProstYou + HPProstYou / 100 * HPBonusPodpisiki + HPProsmotri / 100 * Random.Range(1, 5);
                HPProstYou += HPProstYou * Timerlong;
				Podpischiki += HPProstYou;






				LPY[0].Prosmotri += HPProsmotri;
				LPY[0].Comments += (HPProsmotri / 100 * Random.Range(1, 20) + Random.Range(PPY[CheckIntV].СommMin, PPY[CheckIntV].СommMax));
				LPY[0].Like += (HPProsmotri / 100 * Random.Range(5, 25) + Random.Range(PPY[CheckIntV].LikeMin, PPY[CheckIntV].LikeMax));
				LPY[0].Dislike += (HPProsmotri / 100 * Random.Range(1, 15) + Random.Range(PPY[CheckIntV].DisLikeMin, PPY[CheckIntV].DisLikeMax));

			}
			if (LPY[1].ID != string.Empty)
			{
				int HPProsmotri = Random.Range(PPY[CheckIntV].ProsmotriMin, PPY[CheckIntV].ProsmotriMax);
				int HPBonusProsmotri = 0;
				if (CameraObject.GetComponent<Shop>().MicrofonInt > 0)
				{
					HPBonusProsmotri += CameraObject.GetComponent<Shop>().MicrofonP[CameraObject.GetComponent<Shop>().MicrofonInt - 1].Info1;
				}

				HPBonusProsmotri += CameraObject.Skills[4];
				HPProsmotri = HPProsmotri + HPProsmotri / 100 * HPBonusProsmotri + (int)(Podpischiki / 100) * Random.Range(1, 10);
                HPProsmotri += HPProsmotri * Timerlong;
				Prosmtri += HPProsmotri;

				int HPProstYou = Random.Range(PPY[CheckIntV].PodpidkiMin, PPY[CheckIntV].PodpidkiMax);
				int HPBonusPodpisiki = 0;
				if (CameraObject.GetComponent<Shop>().WebcamInt > 0)
				{
					HPBonusPodpisiki += CameraObject.GetComponent<Shop>().WebcamP[CameraObject.GetComponent<Shop>().WebcamInt - 1].Info2;
				}

				HPBonusPodpisiki += CameraObject.Skills[3];
				HPProstYou = HPProstYou + HPProstYou / 100 * HPBonusPodpisiki + HPProsmotri / 100 * Random.Range(1, 5);
                HPProstYou += HPProstYou * Timerlong;
				Podpischiki += HPProstYou;



				LPY[1].Prosmotri += HPProsmotri;
				LPY[1].Comments += (HPProsmotri / 100 * Random.Range(1, 20) + Random.Range(PPY[CheckIntV].СommMin, PPY[CheckIntV].СommMax));
				LPY[1].Like += (HPProsmotri / 100 * Random.Range(5, 25) + Random.Range(PPY[CheckIntV].LikeMin, PPY[CheckIntV].LikeMax));
				LPY[1].Dislike += (HPProsmotri / 100 * Random.Range(1, 15) + Random.Range(PPY[CheckIntV].DisLikeMin, PPY[CheckIntV].DisLikeMax));

			}
			if (LPY[2].ID != string.Empty)
			{
				int HPProsmotri = Random.Range(PPY[CheckIntV].ProsmotriMin, PPY[CheckIntV].ProsmotriMax);
				int HPBonusProsmotri = 0;
				if (CameraObject.GetComponent<Shop>().MicrofonInt > 0)
				{
					HPBonusProsmotri += CameraObject.GetComponent<Shop>().MicrofonP[CameraObject.GetComponent<Shop>().MicrofonInt - 1].Info1;
				}

				HPBonusProsmotri += CameraObject.Skills[4];
				HPProsmotri = HPProsmotri + HPProsmotri / 100 * HPBonusProsmotri + (int)(Podpischiki / 100) * Random.Range(1, 10);
                HPProsmotri += HPProsmotri * Timerlong;
				Prosmtri += HPProsmotri;

				int HPProstYou = Random.Range(PPY[CheckIntV].PodpidkiMin, PPY[CheckIntV].PodpidkiMax);
				int HPBonusPodpisiki = 0;
				if (CameraObject.GetComponent<Shop>().WebcamInt > 0)
				{
					HPBonusPodpisiki += CameraObject.GetComponent<Shop>().WebcamP[CameraObject.GetComponent<Shop>().WebcamInt - 1].Info2;
				}

				HPBonusPodpisiki += CameraObject.Skills[3];
				HPProstYou = HPProstYou + HPProstYou / 100 * HPBonusPodpisiki + HPProsmotri / 100 * Random.Range(1, 5);
                HPProstYou += HPProstYou * Timerlong;
				Podpischiki += HPProstYou;

				LPY[2].Prosmotri += HPProsmotri;
				LPY[2].Comments += (HPProsmotri / 100 * Random.Range(1, 20) + Random.Range(PPY[CheckIntV].СommMin, PPY[CheckIntV].СommMax));
				LPY[2].Like += (HPProsmotri / 100 * Random.Range(5, 25) + Random.Range(PPY[CheckIntV].LikeMin, PPY[CheckIntV].LikeMax));
				LPY[2].Dislike += (HPProsmotri / 100 * Random.Range(1, 15) + Random.Range(PPY[CheckIntV].DisLikeMin, PPY[CheckIntV].DisLikeMax));

			}
			if (VideoGame > 3)
			{
				int HPProsmotri = Random.Range(PPY[CheckIntV].ProsmotriMin, PPY[CheckIntV].ProsmotriMax);
				int HPBonusProsmotri = 0;
				if (CameraObject.GetComponent<Shop>().MicrofonInt > 0)
				{
					HPBonusProsmotri += CameraObject.GetComponent<Shop>().MicrofonP[CameraObject.GetComponent<Shop>().MicrofonInt - 1].Info1;
				}
				HPBonusProsmotri += CameraObject.Skills[4];

				HPProsmotri = HPProsmotri + HPProsmotri / 100 * HPBonusProsmotri + (int)(Podpischiki / 100) * Random.Range(1, 10);
                // Older videos here scale by (VideoGame - 3) times hours with no +1, so zero hours
                // adds nothing for them.
                Prosmtri += HPProsmotri * (VideoGame - 3) * Timerlong;






				int HPProstYou = Random.Range(PPY[CheckIntV].PodpidkiMin, PPY[CheckIntV].PodpidkiMax);


				int HPBonusPodpisiki = 0;
				if (CameraObject.GetComponent<Shop>().WebcamInt > 0)
				{
					HPBonusPodpisiki += CameraObject.GetComponent<Shop>().WebcamP[CameraObject.GetComponent<Shop>().WebcamInt - 1].Info2;
				}


				HPBonusPodpisiki += CameraObject.Skills[3];

				HPProstYou = HPProstYou + HPProstYou / 100 * HPBonusPodpisiki + HPProsmotri / 100 * Random.Range(1, 5);
                Podpischiki += HPProstYou * (VideoGame - 3) * Timerlong;

			}

		}
	}
    /// <summary>
    /// Writes "name,subs,videos,views;" followed by one "ID,Number,views,comments,likes,dislikes;"
    /// group per slot. Commas and semicolons are the separators, so no field may contain them.
    /// </summary>
    public void SaveStringYoutube()
    {

        // Concatenating onto null treats it as empty, so the string starts clean on each save.
        SaveOneStringYoutube = null;
        SaveOneStringYoutube += NameYou + "," + Podpischiki + "," + VideoGame + "," + Prosmtri + ";";

        for (int a = 0;a!=LPY.Count;a++)
        {
            SaveOneStringYoutube += LPY[a].ID + "," + LPY[a].Number + "," + LPY[a].Prosmotri + "," + LPY[a].Comments + "," + LPY[a].Like + "," + LPY[a].Dislike + ";";
        }
        // Digits are substituted before storing, and LoadStringYoutube must reverse this with
        // EncryptionSaveLoad(2).
        EncryptionSaveLoad(1);
        ObscuredPrefs.SetString("SaveYoutube", SaveOneStringYoutube);
    }
    public void LoadStringYoutube()
    {
        // Must mirror SaveStringYoutube exactly: header first, then slot a at piece a+1. The
        // trailing ';' leaves one empty piece at the end, which is never read.
        SaveOneStringYoutube = ObscuredPrefs.GetString("SaveYoutube");
        EncryptionSaveLoad(2);
        LoadYoutube = SaveOneStringYoutube.Split(';');
        LoadIntYoutube = LoadYoutube[0].Split(',');
        
        NameYou = LoadIntYoutube[0];
        // long.Parse and int.Parse throw if any field isn't numeric after decoding. The saved data
        // must also hold at least as many slot groups as LPY has entries.
        Podpischiki = long.Parse(LoadIntYoutube[1]);
        VideoGame = long.Parse(LoadIntYoutube[2]);
        Prosmtri = long.Parse(LoadIntYoutube[3]);
        for (int a = 0; a != LPY.Count; a++)
        {
            LoadIntYoutube = LoadYoutube[a+1].Split(',');
            LPY[a].ID = LoadIntYoutube[0];
            LPY[a].Number = int.Parse(LoadIntYoutube[1]);
            LPY[a].Prosmotri = int.Parse(LoadIntYoutube[2]);
            LPY[a].Comments = int.Parse(LoadIntYoutube[3]);
            LPY[a].Like = int.Parse(LoadIntYoutube[4]);
            LPY[a].Dislike = int.Parse(LoadIntYoutube[5]);
            if(a != 3)
            {
                LoadIntYoutube = null;
            } 
        }
    }
    /// <summary>
    /// index 1 maps each digit to a fixed letter; index 2 maps those letters back to digits.
    /// </summary>
    public void EncryptionSaveLoad(int index)
    {
        if (index == 1)
        {
            SaveOneStringYoutube = SaveOneStringYoutube.Replace('1', 'o').Replace('2', 'c').Replace('3', 'h').Replace('4', 'e').Replace('5', 'n').Replace('6', 'y').Replace('7', 's').Replace('8', 't').Replace('9', 'a').Replace('0', 'l');
        }
        if (index == 2)
        {
            // Decoding first turns every digit already present into a space, then maps the ten
            // letters back, so only substituted letters come out as digits.
            SaveOneStringYoutube = SaveOneStringYoutube.Replace('1', ' ').Replace('2', ' ').Replace('3', ' ').Replace('4', ' ').Replace('5', ' ').Replace('6', ' ').Replace('7', ' ').Replace('8', ' ').Replace('9', ' ').Replace('0', ' ');
            SaveOneStringYoutube = SaveOneStringYoutube.Replace('o', '1').Replace('c', '2').Replace('h', '3').Replace('e', '4').Replace('n', '5').Replace('y', '6').Replace('s', '7').Replace('t', '8').Replace('a', '9').Replace('l', '0');
        }
    }
}
[System.Serializable]
public class YouVideo
{
    [Tooltip("ID игры в GameBasa, пусто - слот свободен")]
    public string ID = string.Empty;
    [Tooltip("Номер прохождения")]
    public int Number;
    [Space]
    [Tooltip("Просмотры")]
    public int Prosmotri;
    [Tooltip("Комментарии")]
    public int Comments;
    [Tooltip("Лайки")]
    public int Like;
    [Tooltip("Дизлайки")]
    public int Dislike;
    [Space]
    [Tooltip("Тексты: название, просмотры, комментарии, лайки, дизлайки")]
    public Text[] TextInt;
    [Tooltip("Иконка")]
    public Image Icon;
}
[System.Serializable]
public class PPYoutube
{
    [Tooltip("До скольки видео действует уровень")]
    public int VideoInt;
    [Space]
    [Tooltip("Минимум просмотров")]
    public int ProsmotriMin;
    [Tooltip("Максимум просмотров")]
    public int ProsmotriMax;
    [Tooltip("Минимум подписчиков")]
    public int PodpidkiMin;
    [Tooltip("Максимум подписчиков")]
    public int PodpidkiMax;
    [Space]
    [Tooltip("Минимум комментариев")]
    public int СommMin;
    [Tooltip("Максимум комментариев")]
    public int СommMax;
    [Tooltip("Минимум лайков")]
    public int LikeMin;
    [Tooltip("Максимум лайков")]
    public int LikeMax;
    [Tooltip("Минимум дизлайков")]
    public int DisLikeMin;
    [Tooltip("Максимум дизлайков")]
    public int DisLikeMax;
}
