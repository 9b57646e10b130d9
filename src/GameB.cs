/*
 * Runs a game library screen: buying games within the player's money, disk and video memory,
 * showing owned games as coloured tiles split into unfinished and finished lists, and a timed
 * arithmetic quiz that counts as playing through the selected game. Per-game state lives in
 * GameBasa, looked up by each entry's IDGame, while InfoGameID and InfoButtonInt are public fields
 * this class reads but never assigns. Awake restores GameBasa from the saved string before Start
 * builds the tiles with GameOpen(0). A successful purchase and GameOpen(5) write the state back
 * through SaveStringGame. Hardware limits and quiz bonuses come from the Shop component on
 * CameraObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using Random = UnityEngine.Random;

public class GameB : MonoBehaviour {

	/// <summary>
	/// Supplies the player's level, skills, XP, money and disk usage, plus the Shop component that
	/// every hardware lookup reads.
	/// </summary>
	public MainScript CameraObject;
	public Youtube YouS;
	/// <summary>
	/// Each entry is an "r;g;b" string of byte values split on ';'; colour cursors wrap after index
	/// 5, so at least six entries are needed.
	/// </summary>
	[HideInInspector]public string[] textcolor; 
	/// <summary>
	/// Index 0 is the library tile, 1 the shop list entry, and 2 carries the GamePrefab whose
	/// Complited is called for a finished game.
	/// </summary>
	public GameObject[] prefab;
	/// <summary>
	/// PanelsGame[0] slides in and out, and 1 to 3 are tabs with one active at a time.
	/// PanelPrefab[0] holds unfinished tiles and PanelPrefab[2] finished ones.
	/// </summary>
	[HideInInspector]public GameObject[] PanelsGame,PanelPrefab;
	/// <summary>
	/// The up to four shop entries now shown, rebuilt on each OpenShopGame(0); slots stay null when
	/// fewer unbought games exist.
	/// </summary>
	GameObject[] ButtonGame;
	/// <summary>
	/// Used slots: 0 info panel, 1 play button, 2 shop panel, 3 shop list parent, 4 buy
	/// confirmation, 5 quiz, 6 PC specs panel.
	/// </summary>
	[HideInInspector]public GameObject[] PanelInfoGame;
	[HideInInspector]public Text[] ShopInfo;
	/// <summary>
	/// Bars 0 to 2 show completions, achievements and disk use; GameInt 0 to 3 hold the matching
	/// labels and the game name.
	/// </summary>
	public Image[] GameProcent;
	public Text[] GameInt;
	[HideInInspector]public List<PrimerL> PrimerList = new List<PrimerL>(); 
	/// <summary>
	/// IntTimer is the seconds left in the quiz: each tick takes one off, a right answer three, and
	/// a wrong answer adds one.
	/// </summary>
	[HideInInspector]public int InfoGameID,InfoButtonInt,IntTimer;
	public List<Game> GameBasa = new List<Game>();
	/// <summary>
	/// Slots 0 to 5 are the answer buttons, 6 the expression, 7 the time left, 8 the game name.
	/// </summary>
	[HideInInspector]public Text[] PrimerText;
	[HideInInspector]public string[] SplitColorBuy,SplitColorOnline,SplitColorCompleted;
	/// <summary>
	/// Index 0 serves the unfinished list and index 2 the finished one. IntColor is the colour
	/// cursor, IntGame counts tiles in the current row of three, IntGameCheck counts all tiles.
	/// </summary>
	[HideInInspector]public int[] IntColor,IntGame,IntGameCheck;
	[HideInInspector]public Image[] InfoPCSprite;
	[HideInInspector]public Text[] InfoIntPC;
	/// <summary>
	/// Answer slot, 0 to 5, that holds the right result of the current question.
	/// </summary>
	int RandomButtonTrue;
	/// <summary>
	/// Reciprocals of the totals, so a fill amount is count times reciprocal.
	/// </summary>
	float ProcGame,ProcDost,ProcDisk;
	/// <summary>
	/// Working buffer shared by SaveStringGame, LoadStringGame and EncryptionSaveLoad.
	/// </summary>
	string SaveOneStringGame;
	string[] LoadGame,LoadIntGame;

	void Awake(){
		// An empty stored string means nothing was saved yet, so the Inspector values in GameBasa
		// are kept.
		if(ObscuredPrefs.GetString("SaveGame") != string.Empty){
			LoadStringGame ();
		}
	}

	void Start () {
		GameOpen (0);
	}

	/// <summary>
	/// Index 0 starts the quiz. The time is 180 seconds minus the video card's Time, the
	/// processor's Info2 and Skills[2]; for example 20, 10 and 5 give 145. Shop indexes of 0 mean
	/// no part is fitted, so part data is read at index minus one.
	/// </summary>
	public void PlayGame(int index){
		if(index == 0) {
			PanelInfoGame [5].SetActive (true);
			IntTimer = 180 + CameraObject.LvlGame * 2;
			int TimerPlus = 0;
			if(CameraObject.GetComponent<Shop>().VideoInt > 0){
				TimerPlus += CameraObject.GetComponent<Shop> ().Video [CameraObject.GetComponent<Shop> ().VideoInt - 1].Time;
			}
			if (CameraObject.GetComponent<Shop> ().ProcInt > 0) {
				TimerPlus += CameraObject.GetComponent<Shop> ().ProcP [CameraObject.GetComponent<Shop> ().ProcInt - 1].Info2;
			}
			IntTimer = 180 - TimerPlus;
			IntTimer -= CameraObject.Skills [2];
			PrimerText [8].text = GameBasa [InfoGameID].NameGame;
			PrimerText [7].text = "ОСТАЛОСЬ " + IntTimer + " СЕК";
			StartCoroutine (TimerCur ());
			// Passing 8, which no answer slot uses, builds the first question; it counts as a
			// miss, so one second is added.
			PrimerPlay (8);
		}
	}

	/// <summary>
	/// Index is the answer button pressed; it is scored against the previous question before a new
	/// one is drawn. Random.Range with ints excludes its upper bound, so the operation is 0 to 2
	/// and the slot 0 to 5.
	/// </summary>
	public void PrimerPlay(int index){
		if (index == RandomButtonTrue) {
			IntTimer -= 3;
		} else {
			IntTimer += 1;
		}
		RandomButtonTrue = Random.Range (0, 6);
		int Chisl1,Chisl2,prim;
		int IntPrim = Random.Range (0, 3);
		if(IntPrim == 0){
			Chisl1 = Random.Range (0, 750);
			Chisl2 = Random.Range (0, 750);
			prim = Chisl1 + Chisl2;
			// Every slot gets a wrong value offset by 5 to 149 either way, so it never equals the
			// result; the right slot is overwritten afterwards. For example 300+200 gives 500, and
			// a slot might show 463.
			for(int i = 0; i != 6; i++) {
				int BoolInt = Random.Range (0, 2);
				if (BoolInt == 0) {
					PrimerText[i].text = (prim - Random.Range(5, 150)).ToString();
				}
				if (BoolInt == 1) {
					PrimerText[i].text = (prim + Random.Range(5, 150)).ToString();
				}
			}
			PrimerText[6].text = Chisl1 + "+" + Chisl2;
			PrimerText[RandomButtonTrue].text = prim.ToString();
		}
		if(IntPrim == 1){
			Chisl1 = Random.Range (0, 750);
			Chisl2 = Random.Range (0, 750);
			// The result can be negative, for example 100-600 gives -500.
			prim = Chisl1 - Chisl2;
			for(int i = 0; i != 6; i++) {
				int BoolInt = Random.Range (0, 2);
				if (BoolInt == 0) {
					PrimerText[i].text = (prim - Random.Range(5, 150)).ToString();
				}
				if (BoolInt == 1) {
					PrimerText[i].text = (prim + Random.Range(5, 150)).ToString();
				}
			}
			PrimerText[6].text = Chisl1 + "-" + Chisl2;
			PrimerText[RandomButtonTrue].text = prim.ToString();
		}
		if(IntPrim == 2){
			// Operands under 50 keep the product at most 49×49 = 2401.
			Chisl1 = Random.Range (0, 50);
			Chisl2 = Random.Range (0, 50);
			prim = Chisl1 * Chisl2;
			for(int i = 0; i != 6; i++) {
				int BoolInt = Random.Range (0, 2);
				if (BoolInt == 0) {
					PrimerText[i].text = (prim - Random.Range(5, 150)).ToString();
				}
				if (BoolInt == 1) {
					PrimerText[i].text = (prim + Random.Range(5, 150)).ToString();
				}
			}
			PrimerText[6].text = Chisl1 + "×" + Chisl2;
			PrimerText[RandomButtonTrue].text = prim.ToString();
		}
	}

	/// <summary>
	/// Ticks once a second and updates the label until the time runs out, then records the
	/// play-through.
	/// </summary>
	IEnumerator TimerCur(){
		while(true){
			yield return new WaitForSeconds (1);
			IntTimer -= 1;
			if(IntTimer <= 0){
				PanelInfoGame [5].SetActive (false);
				GameBasa [InfoGameID].GameCOMPLETED += 1;
				// The achievement gain is drawn around DOSGET/GET, using integer division. For
				// example, DOSGET 20 and GET 8 give 20/8 = 2, so the gain is Random.Range(1, 5),
				// which is 1 to 4. The low end is kept at 0, so the count never falls. GameGET must be
				// nonzero here.
				GameBasa [InfoGameID].GameDOSCOMPLETED += Random.Range (Math.Max (0, GameBasa [InfoGameID].GameDOSGET / GameBasa [InfoGameID].GameGET - 1), 
					GameBasa [InfoGameID].GameDOSGET / GameBasa [InfoGameID].GameGET + 3);
				// Raises the total to match when achievements reach it, so the bar never passes
				// full: with a total of 20, 18 earned and a gain of 4, both become 22.
				if (GameBasa [InfoGameID].GameDOSCOMPLETED >= GameBasa [InfoGameID].GameDOSGET) {
					GameBasa [InfoGameID].GameDOSGET = GameBasa [InfoGameID].GameDOSCOMPLETED;
				}
				// Reopens the info panel so the bars show the new counts.
				OCInfoGame (0);
				if(CameraObject.GetComponent<Shop>().NaushInt > 0){
					// XP gain is 5 to 19 plus the headphones' Info1, for example 8 to 22 with
					// Info1 3; without headphones it is 5 to 19.
					CameraObject.MinXP += Random.Range (5 + CameraObject.GetComponent<Shop> ().NaushP [CameraObject.GetComponent<Shop> ().NaushInt - 1].Info1, 
						20 + CameraObject.GetComponent<Shop> ().NaushP [CameraObject.GetComponent<Shop> ().NaushInt - 1].Info1);
				}else{
					CameraObject.MinXP += Random.Range (5, 20);
				}
				StopCoroutine (TimerCur ());
				// Leaving the loop ends the coroutine.
				break;
			}
			PrimerText [7].text = "ОСТАЛОСЬ " + IntTimer + " СЕК";
		}
	}

	/// <summary>
	/// Index 0 slides the shop in and lists the first four unbought games in GameBasa order; index
	/// 1 slides it out and destroys those entries.
	/// </summary>
	public void OpenShopGame(int index){
		if(index == 0) {
			PanelInfoGame[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
			ButtonGame = new GameObject[4];
			int KeyInt = 0;
			for(int i = 0; i != GameBasa.Count; i++) {
				if(GameBasa[i].CheckBuy != 1 && KeyInt != 4){
					GameObject PPrefab = Instantiate(prefab[1]);
					PPrefab.transform.SetParent(PanelInfoGame[3].transform, false);
					PPrefab.GetComponent<GamePrefab> ().ID = GameBasa [i].IDGame;
					// GameBasa is indexed by IDGame, so each IDGame must equal its entry's
					// position.
					PPrefab.GetComponent<GamePrefab> ().Icon.sprite = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].Icon;
					PPrefab.GetComponent<GamePrefab> ().InfoBasa[0].text = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].NameGame;
					PPrefab.GetComponent<GamePrefab> ().InfoBasa[1].text = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].Price.ToString();
					// Sizes above 100 are shown as Mb and smaller ones as Gb, so 50 shows "50 Gb"
					// and 500 shows "500 Mb". Video memory uses a threshold of 8.
					if(GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].JestDisk > 100){
						PPrefab.GetComponent<GamePrefab> ().InfoBasa[2].text = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].JestDisk + " Mb";
					}else{
						PPrefab.GetComponent<GamePrefab> ().InfoBasa[2].text = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].JestDisk + " Gb";
					}
					if(GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].Videokarta > 8){
						PPrefab.GetComponent<GamePrefab> ().InfoBasa[3].text = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].Videokarta + " Mb";
					}else{
						PPrefab.GetComponent<GamePrefab> ().InfoBasa[3].text = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].Videokarta + " Gb";
					}
					PPrefab.GetComponent<GamePrefab> ().CameraObject = CameraObject.GetComponent<GameB>();
					ButtonGame[KeyInt] = PPrefab;
					// CheckButton records the entry's slot; BuyGame destroys
					// ButtonGame[InfoButtonInt], so both must name the same slot.
					PPrefab.GetComponent<GamePrefab> ().CheckButton = KeyInt;
					KeyInt += 1;
				}
			}
		}
		if(index == 1) {
			PanelInfoGame[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(2400, 0);
			// ButtonGame is created only by index 0, so index 0 must run before index 1.
			for(int i = 0; i != ButtonGame.Length; i++) {
				if(ButtonGame[i] != null){
					Destroy (ButtonGame[i].gameObject);
				}
			}
		}
	}

	/// <summary>
	/// Index 0 opens the confirmation with name and price, 1 tries the purchase, 2 closes it.
	/// </summary>
	public void BuyGame(int index){
		if(index == 0) {
			PanelInfoGame [4].SetActive (true);
			ShopInfo [0].text = GameBasa [InfoGameID].NameGameImage;
			ShopInfo [1].text = GameBasa [InfoGameID].Price.ToString();
		}
		if(index == 1) {
			// Video memory in Mb: 256 with no card. Card values under 100 are taken as Gb and
			// multiplied by 1000, so 4 becomes 4000 while 2048 stays 2048.
			int VideoPamyt = 256;
			if (CameraObject.GetComponent<Shop> ().VideoInt > 0) {
				if (CameraObject.GetComponent<Shop> ().Video [CameraObject.GetComponent<Shop> ().VideoInt - 1].Pamayt < 100) {
					VideoPamyt = (int)(CameraObject.GetComponent<Shop> ().Video [CameraObject.GetComponent<Shop> ().VideoInt - 1].Pamayt * 1000);
				} else {
					VideoPamyt = (int)CameraObject.GetComponent<Shop> ().Video [CameraObject.GetComponent<Shop> ().VideoInt - 1].Pamayt;
				}
			}
			// All four must hold. On failure the message names the first failing check in the
			// order money, disk, video memory.
			if(CameraObject.MoneyS >= GameBasa[InfoGameID].Price && 
				CameraObject.MinDisk + GameBasa[InfoGameID].JestDisk <= CameraObject.MaxDisk &&
				GameBasa[InfoGameID].Videokarta <= VideoPamyt &&
				GameBasa[InfoGameID].Price > 0){
				CameraObject.MoneyS -= GameBasa[InfoGameID].Price;
				CameraObject.MinDisk += GameBasa [InfoGameID].JestDisk;
				// Disk use as a fraction: 150 used of 500 gives 0.3 and "30%".
				ProcDisk = 1f / CameraObject.MaxDisk;
				GameProcent [2].fillAmount = CameraObject.MinDisk * ProcDisk;
				GameInt [3].text = (int)(GameProcent [2].fillAmount * 100) + "%";
				// A newly bought game gets random targets: 4 to 14 completions and 10 to 34
				// achievements.
				GameBasa [InfoGameID].GameGET = Random.Range (4, 15);
				GameBasa [InfoGameID].GameDOSGET = Random.Range (10, 35);
				GameBasa [InfoGameID].CheckBuy = 1;
				// The colour is read before the cursor advances; the cursor wraps back to 0 after
				// 5.
				SplitColorBuy = textcolor [IntColor [0]].Split (';');
				IntColor [0] += 1;
				if(IntColor [0] == 6){
					IntColor [0] = 0;
				}
				GameObject PPrefab = Instantiate(prefab[0]);
				PPrefab.transform.SetParent(PanelPrefab[0].transform, false);
				PPrefab.GetComponent<GamePrefab> ().ID = GameBasa [InfoGameID].IDGame;
				PPrefab.GetComponent<GamePrefab> ().Icon.sprite = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].Icon;
				PPrefab.GetComponent<GamePrefab> ().InfoBasa[0].text = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].NameGameImage;
				PPrefab.GetComponent<GamePrefab> ().CameraObject = CameraObject.GetComponent<GameB>();
				IntGameCheck[0] += 1;
				// Three tiles fit per row. When the fourth arrives the container grows by 340 and
				// shifts down by 170, and the row count restarts at 1.
				if(IntGame [0] == 3){
					PanelPrefab [0].GetComponent<RectTransform> ().sizeDelta = new Vector2 (1020, PanelPrefab [0].GetComponent<RectTransform> ().sizeDelta.y + 340);
					PanelPrefab [0].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, PanelPrefab [0].GetComponent<RectTransform> ().anchoredPosition.y - 170);
					IntGame [0] = 0;
				}
				IntGame [0] += 1;
				if (IntGameCheck [0] < 4) {
					PanelsGame[1].GetComponent<ScrollRect>().enabled = false;
				}
				// Scrolling turns on only from the seventh tile, once there are more than two
				// rows.
				if (IntGameCheck [0] < 7) {
					PanelsGame[1].GetComponent<ScrollRect>().enabled = false;
				}else{
					PanelsGame[1].GetComponent<ScrollRect>().enabled = true;
				}
				PPrefab.GetComponent<Image>().color = new Color32 (Convert.ToByte (SplitColorBuy [0]), Convert.ToByte (SplitColorBuy [1]), Convert.ToByte (SplitColorBuy [2]), 255);
				Destroy (ButtonGame [InfoButtonInt].gameObject);
				PanelInfoGame [4].SetActive (false);
				// Saving happens before the shop list is rebuilt; closing and reopening drops the
				// bought game and lets the next unbought one fill the list.
				SaveStringGame ();
				OpenShopGame (1);
				OpenShopGame (0);
			}else{
				if(CameraObject.MoneyS < GameBasa[InfoGameID].Price){
					CameraObject.GetComponent<Shop> ().ErrorText.text = "ВАМ НЕ ХВАТАЕТ ДЕНЕГ НА ДАННУЮ ПОКУПКУ";
					CameraObject.GetComponent<Shop> ().ShopBuyPanel [3].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -110);
				}else if(CameraObject.MinDisk + GameBasa[InfoGameID].JestDisk > CameraObject.MaxDisk){
					CameraObject.GetComponent<Shop> ().ErrorText.text = "НА ЖЕСТКОМ ДИСКЕ НЕДОСТАТОЧНО МЕСТА";
					CameraObject.GetComponent<Shop> ().ShopBuyPanel [3].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -110);
				}else{
					CameraObject.GetComponent<Shop> ().ErrorText.text = "НА ВАШЕМ ПК НЕДОСТАТОЧНО ВИДЕОПАМЯТИ";
					CameraObject.GetComponent<Shop> ().ShopBuyPanel [3].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -110);
				}
			}
		}
		if(index == 2) {
			PanelInfoGame [4].SetActive (false);
		}
	}

	/// <summary>
	/// Index 0 builds tiles for bought games, skipping unbought ones, and resets the counters
	/// first. Index 1 opens the library with case icon and disk use, 2 to 4 switch tabs, and 5
	/// slides the screen out and saves.
	/// </summary>
	public void GameOpen(int index){
		if(index == 0) {
			IntColor = new int[3];
			IntGame = new int[3];
			IntGameCheck = new int[3];
			for(int i = 0; i != GameBasa.Count; i++) {
				// A bought game whose completions differ from its target goes to the unfinished
				// list.
				if(GameBasa[i].GameGET != GameBasa[i].GameCOMPLETED && GameBasa[i].CheckBuy == 1){
					SplitColorBuy = textcolor [IntColor [0]].Split (';');
					IntColor [0] += 1;
					if(IntColor [0] == 6){
						IntColor [0] = 0;
					}
					GameObject PPrefab = Instantiate(prefab[0]);
					PPrefab.transform.SetParent(PanelPrefab[0].transform, false);
					PPrefab.GetComponent<GamePrefab> ().ID = GameBasa [i].IDGame;
					PPrefab.GetComponent<GamePrefab> ().Icon.sprite = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].Icon;
					PPrefab.GetComponent<GamePrefab> ().InfoBasa[0].text = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].NameGameImage;
					PPrefab.GetComponent<GamePrefab> ().CameraObject = CameraObject.GetComponent<GameB>();
					IntGameCheck[0] += 1;
					if(IntGame [0] == 3){
						PanelPrefab [0].GetComponent<RectTransform> ().sizeDelta = new Vector2 (1020, PanelPrefab [0].GetComponent<RectTransform> ().sizeDelta.y + 340);
						PanelPrefab [0].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, PanelPrefab [0].GetComponent<RectTransform> ().anchoredPosition.y - 170);
						IntGame [0] = 0;
					}
					IntGame [0] += 1;
					if (IntGameCheck [0] < 4) {
						PanelsGame[1].GetComponent<ScrollRect>().enabled = false;
					}
					if (IntGameCheck [0] < 7) {
						PanelsGame[1].GetComponent<ScrollRect>().enabled = false;
					}else{
						PanelsGame[1].GetComponent<ScrollRect>().enabled = true;
					}
					PPrefab.GetComponent<Image>().color = new Color32 (Convert.ToByte (SplitColorBuy [0]), Convert.ToByte (SplitColorBuy [1]), Convert.ToByte (SplitColorBuy [2]), 255);
				}
				// A finished game uses slot 2 of the counters, PanelPrefab[2], and the scroll on
				// PanelsGame[3].
				if(GameBasa[i].GameGET == GameBasa[i].GameCOMPLETED && GameBasa[i].CheckBuy == 1){
					SplitColorBuy = textcolor [IntColor [2]].Split (';');
					IntColor [2] += 1;
					if(IntColor [2] == 6){
						IntColor [2] = 0;
					}
					GameObject PPrefab = Instantiate(prefab[0]);
					PPrefab.transform.SetParent(PanelPrefab[2].transform, false);
					PPrefab.GetComponent<GamePrefab> ().ID = GameBasa [i].IDGame;
					PPrefab.GetComponent<GamePrefab> ().Icon.sprite = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].Icon;
					PPrefab.GetComponent<GamePrefab> ().InfoBasa[0].text = GameBasa[PPrefab.GetComponent<GamePrefab> ().ID].NameGameImage;
					PPrefab.GetComponent<GamePrefab> ().CameraObject = CameraObject.GetComponent<GameB>();
					IntGameCheck[2] += 1;
					if(IntGame [2] == 3){
						PanelPrefab [2].GetComponent<RectTransform> ().sizeDelta = new Vector2 (1020, PanelPrefab [2].GetComponent<RectTransform> ().sizeDelta.y + 340);
						PanelPrefab [2].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, PanelPrefab [2].GetComponent<RectTransform> ().anchoredPosition.y - 170);
						IntGame [2] = 0;
					}
					IntGame [2] += 1;
					if (IntGameCheck [2] < 4) {
						PanelsGame[3].GetComponent<ScrollRect>().enabled = false;
					}
					if (IntGameCheck [2] < 7) {
						PanelsGame[3].GetComponent<ScrollRect>().enabled = false;
					}else{
						PanelsGame[3].GetComponent<ScrollRect>().enabled = true;
					}
					PPrefab.GetComponent<Image>().color = new Color32 (Convert.ToByte (SplitColorBuy [0]), Convert.ToByte (SplitColorBuy [1]), Convert.ToByte (SplitColorBuy [2]), 255);
				}
			}
		}
		if(index == 1) {
			// The case icon changes only when a case is fitted; otherwise the existing sprite
			// stays.
			if (CameraObject.GetComponent<Shop> ().CorpusInt > 0) {
				InfoPCSprite [0].sprite = CameraObject.GetComponent<Shop> ().CorpusB [CameraObject.GetComponent<Shop> ().CorpusInt - 1].Icon;
			}
			PanelsGame[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
			PanelsGame[1].SetActive(true);
			PanelsGame[2].SetActive(false);
			PanelsGame[3].SetActive(false);
			ProcDisk = 1f / CameraObject.MaxDisk;
			GameProcent [2].fillAmount = CameraObject.MinDisk * ProcDisk;
			GameInt [3].text = (int)(GameProcent [2].fillAmount * 100) + "%";
		}
		if(index == 2) {
			PanelsGame[1].SetActive(true);
			PanelsGame[2].SetActive(false);
			PanelsGame[3].SetActive(false);
		}
		if(index == 3) {
			PanelsGame[1].SetActive(false);
			PanelsGame[2].SetActive(true);
			PanelsGame[3].SetActive(false);
		}
		if(index == 4) {
			PanelsGame[1].SetActive(false);
			PanelsGame[2].SetActive(false);
			PanelsGame[3].SetActive(true);
		}
		if(index == 5) {
			PanelsGame[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(1200, -110);
			SaveStringGame ();
		}
	}

	public void OCInfoGame(int index){
		if(index == 0) {
			PanelInfoGame[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
			// Fills are count times reciprocal: 3 of 12 completions gives 0.25 and "25%".
			ProcGame = 1f / GameBasa [InfoGameID].GameGET;
			ProcDost = 1f / GameBasa [InfoGameID].GameDOSGET;
			GameProcent [0].fillAmount = GameBasa [InfoGameID].GameCOMPLETED * ProcGame;
			GameProcent [1].fillAmount = GameBasa [InfoGameID].GameDOSCOMPLETED * ProcDost;
			GameInt [0].text = (int)(GameProcent [0].fillAmount * 100) + "%";
			GameInt [1].text = GameBasa [InfoGameID].GameDOSCOMPLETED + "/" + GameBasa [InfoGameID].GameDOSGET;
			GameInt [2].text = GameBasa [InfoGameID].NameGame;
			PanelInfoGame [1].SetActive (true);
			// When GameLP is positive, the play button is hidden. The completion check runs after
			// this one, so a finished game keeps its finished state.
			if (GameBasa [InfoGameID].GameLP > 0) {
				PanelInfoGame [1].SetActive (false);
			}else{
				PanelInfoGame [1].GetComponent<Button> ().interactable = true;
				PanelInfoGame [1].GetComponentInChildren<Text> ().text = "ПРОИТИ ИГРУ";
			}
			if (GameBasa [InfoGameID].GameGET == GameBasa [InfoGameID].GameCOMPLETED) {
				// Complited is called on the component of the prefab asset in slot 2, not on a
				// tile in the scene.
				prefab [2].GetComponent<GamePrefab> ().Complited ();
				PanelInfoGame [1].GetComponent<Button> ().interactable = false;
				PanelInfoGame [1].GetComponentInChildren<Text> ().text = "ИГРА ПРОИДЕНА";
			}
		}
		if(index == 1) {
			PanelInfoGame [0].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (1200, 0);
		}
		if(index == 2) {
			// Shows installed parts; each icon and value changes only when its Shop index is above
			// 0, reading the element at index minus one.
			PanelInfoGame [6].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 0);
			if(CameraObject.GetComponent<Shop>().MonitorInt > 0){
				InfoPCSprite [1].sprite = CameraObject.GetComponent<Shop> ().MonitorB [CameraObject.GetComponent<Shop> ().MonitorInt - 1].Icon;
			}
			if (CameraObject.GetComponent<Shop> ().VideoInt > 0) {
				InfoPCSprite [2].sprite = CameraObject.GetComponent<Shop> ().Video [CameraObject.GetComponent<Shop> ().VideoInt - 1].Icon;
			}
			if (CameraObject.GetComponent<Shop> ().DiskInt > 0) {
				InfoPCSprite [3].sprite = CameraObject.GetComponent<Shop> ().JDisk [CameraObject.GetComponent<Shop> ().DiskInt - 1].Icon;
			}
			if (CameraObject.GetComponent<Shop> ().OperInt > 0) {
				InfoPCSprite [4].sprite = CameraObject.GetComponent<Shop> ().OperP [CameraObject.GetComponent<Shop> ().OperInt - 1].Icon;
			}
			if (CameraObject.GetComponent<Shop> ().BlockInt > 0) {
				InfoPCSprite [5].sprite = CameraObject.GetComponent<Shop> ().BlockP [CameraObject.GetComponent<Shop> ().BlockInt - 1].Icon;
			}
			if (CameraObject.GetComponent<Shop> ().ProcInt > 0) {
				InfoPCSprite [6].sprite = CameraObject.GetComponent<Shop> ().ProcP [CameraObject.GetComponent<Shop> ().ProcInt - 1].Icon;
			}
			if (CameraObject.GetComponent<Shop> ().MonitorInt > 0) {
				InfoIntPC [0].text = CameraObject.GetComponent<Shop> ().MonitorB [CameraObject.GetComponent<Shop> ().MonitorInt - 1].Info1;
			}
			if (CameraObject.GetComponent<Shop> ().VideoInt > 0) {
				// Same unit rule as in BuyGame: values under 100 are Gb, the rest Mb.
				if (CameraObject.GetComponent<Shop> ().Video [CameraObject.GetComponent<Shop> ().VideoInt - 1].Pamayt < 100) {
					InfoIntPC [1].text = CameraObject.GetComponent<Shop> ().Video [CameraObject.GetComponent<Shop> ().VideoInt - 1].Pamayt + " Gb";
				} else {
					InfoIntPC [1].text = CameraObject.GetComponent<Shop> ().Video [CameraObject.GetComponent<Shop> ().VideoInt - 1].Pamayt + " Mb";
				}
			}
			if (CameraObject.GetComponent<Shop> ().DiskInt > 0) {
				InfoIntPC [2].text = CameraObject.GetComponent<Shop> ().JDisk [CameraObject.GetComponent<Shop> ().DiskInt - 1].Pamayt + " Gb";
			}
			if (CameraObject.GetComponent<Shop> ().OperInt > 0) {
				InfoIntPC [3].text = CameraObject.GetComponent<Shop> ().OperP [CameraObject.GetComponent<Shop> ().OperInt - 1].Pamayt + " Gb";
			}
			if (CameraObject.GetComponent<Shop> ().BlockInt > 0) {
				InfoIntPC [4].text = CameraObject.GetComponent<Shop> ().BlockP [CameraObject.GetComponent<Shop> ().BlockInt - 1].Pamayt + " Вт";
			}
			if (CameraObject.GetComponent<Shop> ().ProcInt > 0) {
				InfoIntPC [5].text = CameraObject.GetComponent<Shop> ().ProcP [CameraObject.GetComponent<Shop> ().ProcInt - 1].Info1;
			}
		}
		if(index == 3) {
			PanelInfoGame [6].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (3600, 0);
		}
	}

	/// <summary>
	/// Writes six comma-separated numbers per game in GameBasa order, each game ending with ';',
	/// e.g. "5,2,0,20,7,1;". Appending to a null string in C# starts from empty. The digits are
	/// replaced before storing.
	/// </summary>
	public void SaveStringGame(){
		SaveOneStringGame = null;
		for (int i = 0; i != GameBasa.Count; i++) {
			SaveOneStringGame += GameBasa [i].GameGET + "," 
				+ GameBasa [i].GameCOMPLETED + "," 
				+ GameBasa [i].GameLP + "," 
				+ GameBasa [i].GameDOSGET + "," 
				+ GameBasa [i].GameDOSCOMPLETED + "," 
				+ GameBasa [i].CheckBuy;
			SaveOneStringGame += ";";
		}
		EncryptionSaveLoad (1);
		ObscuredPrefs.SetString("SaveGame", SaveOneStringGame);
	}

	/// <summary>
	/// Reverses SaveStringGame. The saved text needs at least as many game records as GameBasa has
	/// entries, or indexing fails; extra records and the empty piece after the final ';' are never
	/// read. int.Parse throws on text that is not a number.
	/// </summary>
	public void LoadStringGame(){
		SaveOneStringGame = ObscuredPrefs.GetString ("SaveGame");
		EncryptionSaveLoad (2);
		LoadGame = SaveOneStringGame.Split(';');
		for(int i = 0; i != GameBasa.Count; i++) {
			LoadIntGame = LoadGame[i].Split(',');
			GameBasa [i].GameGET = int.Parse(LoadIntGame [0]);
			GameBasa [i].GameCOMPLETED = int.Parse(LoadIntGame [1]);
			GameBasa [i].GameLP = int.Parse(LoadIntGame [2]);
			GameBasa [i].GameDOSGET = int.Parse(LoadIntGame [3]);
			GameBasa [i].GameDOSCOMPLETED = int.Parse(LoadIntGame [4]);
			GameBasa [i].CheckBuy = int.Parse(LoadIntGame [5]);
			if (i != 2) {
				LoadIntGame = null;
			}
		}
	}

	/// <summary>
	/// Index 1 maps each digit to its own letter; index 2 maps the letters back. The mapping is
	/// one-to-one and leaves commas, semicolons and minus signs alone, so a round trip gives back
	/// the original text.
	/// </summary>
	public void EncryptionSaveLoad(int index){
		if (index == 1) {
			SaveOneStringGame = SaveOneStringGame.Replace ('1','o').Replace ('2','c').Replace ('3','h').Replace ('4','e')
				.Replace ('5','n').Replace ('6','y').Replace ('7','s').Replace ('8','t').Replace ('9','a').Replace ('0','l');
		}
		if (index == 2) {
			// Text written by index 1 has no digits left, so for that text this step changes
			// nothing.
			SaveOneStringGame = SaveOneStringGame.Replace ('1',' ').Replace ('2',' ').Replace ('3',' ').Replace ('4',' ')
				.Replace ('5',' ').Replace ('6',' ').Replace ('7',' ').Replace ('8',' ').Replace ('9',' ').Replace ('0',' ');
			SaveOneStringGame = SaveOneStringGame.Replace ('o','1').Replace ('c','2').Replace ('h','3').Replace ('e','4')
				.Replace ('n','5').Replace ('y','6').Replace ('s','7').Replace ('t','8').Replace ('a','9').Replace ('l','0');
		}
	}
}

/// <summary>
/// Serializable so GameBasa entries can be edited in the Inspector; the values are ObscuredInt.
/// </summary>
[System.Serializable]
public class Game
{
	[Tooltip("Название игры")]
	public string NameGame;
	[Tooltip("Название на плитке")]
	public string NameGameImage;
	[Tooltip("Иконка")]
	public Sprite Icon;
	/// <summary>
	/// OpenShopGame, BuyGame and GameOpen look entries up in GameBasa by this value.
	/// </summary>
	[Tooltip("ID игры, равен её месту в списке")]
	public ObscuredInt IDGame;
	[Space]
	[Tooltip("Цена")]
	public ObscuredInt Price;
	/// <summary>
	/// Added to MinDisk on purchase and checked against MaxDisk first.
	/// </summary>
	[Tooltip("Место на жестком диске")]
	public ObscuredInt JestDisk;
	[Tooltip("Видеопамять в Mb")]
	public ObscuredInt Videokarta;
	[Space]
	[Tooltip("Куплена (1) или нет (0)")]
	public ObscuredInt CheckBuy;
	/// <summary>
	/// Completions must equal this value for a game to move to the finished list.
	/// </summary>
	[Tooltip("Сколько раз пройти игру")]
	public ObscuredInt GameGET;
	[Tooltip("Сколько раз пройдена")]
	public ObscuredInt GameCOMPLETED;
	/// <summary>
	/// A value above zero hides the play button in the info panel; this class only saves and loads
	/// it.
	/// </summary>
	[Tooltip("Сколько прохождений записано на YouTube")]
	public ObscuredInt GameLP;
	[Tooltip("Всего достижений")]
	public ObscuredInt GameDOSGET;
	[Tooltip("Получено достижений")]
	public ObscuredInt GameDOSCOMPLETED;
}
/// <summary>
/// Has no members; PrimerList holds instances of it.
/// </summary>
[System.Serializable]
public class PrimerL
{
}
