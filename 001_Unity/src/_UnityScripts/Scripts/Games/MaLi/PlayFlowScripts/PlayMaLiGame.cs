/*
 * Runs a single-player betting round as a per-frame state machine: Update calls ProcRun, which
 * switches on the static PlayFlow_A string, and button handlers or animation flags move it along
 * through SetPlayFlow_A. Bets sit in eight slots. GoPlay takes the total from credit and asks
 * MaLiData for a result, then the Ani_MaLiOpen component runs the light animation. Any win can go
 * into a big/small double-up or be counted into credit a little each frame. Credit, the ad
 * countdown and the train light count are kept in PlayerPrefs, and a shared timer (DelayTime_Zero
 * then DelayTime_Chk) sets the pauses between states.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


[Serializable]
public class PlayMaLiGame: MonoBehaviour
{

	public Boolean IsAutoPlay;								//判斷是否為自動遊戲

	public Text[] Txt_Bet;									//顯示下注金額
	public Text Txt_Credit;									//玩家上分

	public Text Txt_WinScore;								//得分
	public Text Txt_TotalBet;								//總下注
	public Text Txt_BigSmall;								//比倍數字

	public Text Txt_AdsCnt;									//廣告倒數

	public Button MyBtn_Auto;								//是否為自動
	public Button MyBtn_AutoIng;							//暫停自動
	public Button MyBtn_SetSound;

	public Sprite [] Spt_Sound;

	public Image Light_Big;
	public Image Light_Small;


	/// <summary>
	/// Coin amount bet on each of the eight slots; the display shows this divided by CO_OneBet.
	/// </summary>
	int [] MyBet = new int[8];								//暫存下分BET
	/// <summary>
	/// Copy of MyBet taken after each bet change; Back_MyBet restores it so the same bets repeat
	/// next round.
	/// </summary>
	int [] MyBet_Bk = new int[8];							//備份下分BET

	[NonSerialized]
	public static int TotalBet;								//總押分

	Ani_MaLiOpen Js_AniOpen;

	public GameObject Tip;
	public Ani_MessageTip Js_Tip;

	public GameObject WaitUI;

	public AudioSource Sound_Bet;

	public Int32 Ads_cnt;
	public Int32 Ads_NeedCnt = 25;
	/// <summary>
	/// 0 means the next ad try goes to the Unity ad first; 1 means the interstitial flag is tried
	/// first.
	/// </summary>
	Int32 Ads_mode;






	// ===== Parameter =====

	[NonSerialized]
	public static String PlayFlow_A = "PA_Init";

	Boolean Btn_Compare_sw;
	/// <summary>
	/// Accumulates 100 per second of frame time; a flicker step fires when it passes 8 (fast phase)
	/// or 60 (slow phase).
	/// </summary>
	Single Compare_cnt;


	Int32 Need_AddWinScore;							//本次要加的分數
	/// <summary>
	/// Frames spent counting the current win into credit; larger steps start after 50 and 100
	/// frames.
	/// </summary>
	Int32 WinToPointCount1;
	/// <summary>
	/// Start time of the current wait; shared by every delayed state, so each wait must be started
	/// with DelayTime_Zero.
	/// </summary>
	Single NowTimer;


	// ===== Functions =====

	public virtual void Awake(){

		MaLiData.MaLiMbr.SCoin = 0;
		MaLiData.MaLiMbr.BuyCoin = 999;
		MaLiData.MyMaLiMa.CM_No = 88;
		MaLiData.MyMaLiMa.CM_Type = 2;
		MaLiData.MyMaLiMa.CM_NikeName = "Play01";
		MaLiData.MyMaLiMa.CM_Light_A = 0;
		MaLiData.MyMaLiMa.CM_Light_B = 0;
		MaLiData.MyMaLiMa.CM_JPA = 1000;
		MaLiData.MyMaLiMa.CM_JPB = 2000;
		MaLiData.MyMaLiMa.Hold_Time = 0;
		MaLiData.MyMaLiMa.M_Sn = 1;
		// Defaults are set first, then the stored credit below replaces Credit when it exists.
		MaLiData.MyMaLiMa.Credit = 5000;

		MaLiData.Get_MaLiSolo_SData();

		if(PlayerPrefs.HasKey("MyMaLiMa_Credit")){

			MaLiData.MyMaLiMa.Credit = PlayerPrefs.GetInt("MyMaLiMa_Credit");

			// A stored credit under 720 is reset to 5000 and saved, so a player who ran out starts
			// again with 5000.
			if(MaLiData.MyMaLiMa.Credit < 720){
				MaLiData.MyMaLiMa.Credit = 5000;
				PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit);
				PlayerPrefs.Save();
			}
		}else{
			PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit);
			PlayerPrefs.Save();
		}


		// Richer players get a higher bet cap and jackpots scaled by _tg; for example credit
		// 600000 passes the first two checks, so CO_BetMax ends at 3200 and the jackpots are
		// tripled. At 50000 or less CO_BetMax keeps its loaded value.
		Int32 _tg = 1;
		if (MaLiData.MyMaLiMa.Credit > 50000)	MaLiData.MaLiSData.CO_BetMax = 1600;
		if (MaLiData.MyMaLiMa.Credit > 500000)	{MaLiData.MaLiSData.CO_BetMax = 3200;	_tg = 3;}
		if (MaLiData.MyMaLiMa.Credit > 1000000)	{MaLiData.MaLiSData.CO_BetMax = 4800;	_tg = 5;}
		if (MaLiData.MyMaLiMa.Credit > 3000000)	{MaLiData.MaLiSData.CO_BetMax = 7920;	_tg = 10;}


		MaLiData.MaLiSData.All_Jackpot	= MaLiData.MaLiSData.All_Jackpot * _tg;
		MaLiData.MaLiSData.All_Jp777	= MaLiData.MaLiSData.All_Jp777 * _tg;
		MaLiData.MaLiSData.All_JpStar	= MaLiData.MaLiSData.All_JpStar * _tg;


		MaLiData.GameJP			= MaLiData.MaLiSData.All_Jackpot;
		MaLiData.GameJP_777		= MaLiData.MaLiSData.All_Jp777;
		MaLiData.GameJP_Start	= MaLiData.MaLiSData.All_JpStar;


		// Random.Range with ints excludes the top, so the first value is 2 to 9; after the first
		// run the saved value always wins.
		MaLiData.TrainLight_Cnt	= UnityEngine.Random.Range(2, 10);
		if(PlayerPrefs.HasKey("TrainLight_Cnt")){
			MaLiData.TrainLight_Cnt = PlayerPrefs.GetInt("TrainLight_Cnt");
			Debug.Log("MaLiData.TrainLight_Cnt:" + MaLiData.TrainLight_Cnt);
		}else{
			PlayerPrefs.SetInt("TrainLight_Cnt", MaLiData.TrainLight_Cnt);
			PlayerPrefs.Save();
		}

		Ads_cnt = Ads_NeedCnt;
		if(PlayerPrefs.HasKey("Ads_cnt")){
			Ads_cnt = PlayerPrefs.GetInt("Ads_cnt");
			Debug.Log("Ads_cnt:" + Ads_cnt);
		}else{
			PlayerPrefs.SetInt("Ads_cnt", Ads_cnt);
			PlayerPrefs.Save();
		}

		// An AudioSource is added at runtime, so any Sound_Bet set in the Inspector is replaced.
		Sound_Bet = gameObject.AddComponent<AudioSource>();
		Sound_Bet.rolloffMode = AudioRolloffMode.Linear;

	}


	public virtual void Start () {

		Int32 i;

		for(i=0; i<8; i++)	Txt_Bet[i].text = "0";

		// Needs an Ani_MaLiOpen on the same GameObject; ProcRun and the sound toggle use it
		// without a null check.
		Js_AniOpen = (Ani_MaLiOpen)gameObject.GetComponent("Ani_MaLiOpen");
		Js_AniOpen.OpenFlow_PB = "PB_Init";

		// PA_Ini is the first case ProcRun handles, so play begins with the ad countdown.
		PlayFlow_A = "PA_Ini";
		IsAutoPlay = false;

		MaLiData.R_OnceMore = 0;
		MaLiData.MaLiMa_Obj = gameObject;
		// Registers this instance in MaLiData so other scripts can reach it.
		MaLiData.JS_MaLiMa = (PlayMaLiGame)MaLiData.MaLiMa_Obj.GetComponent("PlayMaLiGame");

		Txt_Credit.text = MaLiData.MyMaLiMa.Credit.ToString();

		Txt_WinScore.text = "0";
		Txt_TotalBet.text = "0";

		MyBtn_AutoIng.gameObject.SetActive(false);

		Light_Big.enabled = false;
		Light_Small.enabled = false;

		Txt_AdsCnt.text = "Ads: " + Ads_cnt;
	}





	public virtual void ProcRun() {

		switch(PlayFlow_A){
		case "PA_Ini":

			// 每次遊戲前檢查廣告
			Ads_cnt--;
			if(Ads_cnt < 0) Ads_cnt = 0;
			if(Ads_cnt <= 0){
				MaLiData.MyMaLiMa.Credit += 1000;
				Txt_Credit.text = MaLiData.MyMaLiMa.Credit.ToString();

				PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit);
				PlayerPrefs.Save();

				Tip.SetActive(true);
				Js_Tip = (Ani_MessageTip)Tip.GetComponent("Ani_MessageTip");
				Js_Tip.SetText("Play " + Ads_NeedCnt + "次任務完成!\n\n+ 1000 點", String.Empty, String.Empty, "OK", "ShowAD");

				Txt_Credit.text = MaLiData.MyMaLiMa.Credit.ToString();

				// Waits in PA_Ads_cnt until the tip's "ShowAD" action moves the flow on.
				SetPlayFlow_A("PA_Ads_cnt");
			}else
				SetPlayFlow_A("PA_Play");

			Txt_AdsCnt.text = "Ads: " + Ads_cnt;
			PlayerPrefs.SetInt("Ads_cnt", Ads_cnt);
			PlayerPrefs.Save();

			break;


		case "PA_Ads_cnt":
			
			// No case in this class sets PA_Ads_cnt01, so leaving this state depends on a caller
			// of the public static SetPlayFlow_A.
			return;

		#region -----顯示廣告

		case "PA_Ads_cnt01":

			WaitUI.SetActive(true);
			DelayTime_Zero();

			SetPlayFlow_A("PA_Ads_cnt02");

			break;


		case "PA_Ads_cnt02":

			// The wait screen stays up for 1.5 seconds before an ad is tried.
			if(DelayTime_Chk(1.5f) == true){

				WaitUI.SetActive(false);

				// The two ad sources take turns through Ads_mode. If neither is ready, Ads_mode
				// stays the same, yet the counter below is still reset.
				if(MyTools.MyUnityADS.IsReadyShow() && Ads_mode == 0){	// 如果這次聯運廣告OK
					MyTools.MyUnityADS.ShowAd();							// 就出現不換位
					Ads_mode = 1;
				}else if(AdmobInfo.IsAdInterstitial == "Yes"){	// else 如果這次餐椅廣告OK
					AdmobInfo.IsAdInterstitial = "Show";						// 就出現換位
					Ads_mode = 0;
				}

				Ads_cnt = Ads_NeedCnt;
				Txt_AdsCnt.text = "Ads: " + Ads_cnt;

				PlayerPrefs.SetInt("Ads_cnt", Ads_cnt);
				PlayerPrefs.Save();

				SetPlayFlow_A("PA_Play");

				DelayTime_Zero();
			}
			break;

		#endregion -----顯示廣告


		case "PA_Play":				// 遊戲準備中

			// In auto play a round starts each frame this state is reached; if GoPlay fails (not
			// enough credit), BTN_AutoPlay turns auto play off.
			if(IsAutoPlay == true){
				if(GoPlay() == false)
					BTN_AutoPlay();
			}
			break;


		case "PA_RunLight":

			// Waits until the light animation reports it has finished.
			if(Js_AniOpen.OpenFlow_PB == "PB_RunLight_OK"){

				MaLiData.AllWinScore = MaLiData.R_WinScore + MaLiData.Win_Score;

				// Credit plus the win is saved before the win is counted into Credit, so quitting
				// during the count-up keeps the winnings.
				PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit + MaLiData.AllWinScore);
				PlayerPrefs.Save();

				Txt_WinScore.text = MaLiData.AllWinScore.ToString();

				if(MaLiData.AllWinScore > 0){	//贏分數

					SetPlayFlow_A("PA_Compare");
					DelayTime_Zero();

					Js_AniOpen.Play_Music();

				}else{	// 沒得分，檢查是否Once More

					Debug.Log("CheckIsOnceMore");
					CheckIsOnceMore();
				}
			}
			break;


		case "GoOnceMore":

			if(DelayTime_Chk(1f))
				GoOnceMore();

			break;




		case "PA_Compare":

			// Pause before the win can be collected. When the flow returns from PA_Compare_OK1 the
			// timer is not restarted, so this check passes at once.
			if(DelayTime_Chk(1.5f)){

				// Without auto play the flow stays here until BTN_Big, BTN_Small or BTN_WinScore
				// is pressed.
				if(IsAutoPlay == true){

					Need_AddWinScore = MaLiData.AllWinScore;
					Js_AniOpen.Close_Music();
					SetPlayFlow_A("Add_WinScore");

					if(Need_AddWinScore > 0){
						Sound_Bet.clip = (AudioClip)Resources.Load("Audio/add_coin", typeof(AudioClip));
						Sound_Bet.Play();
					}
				}
			}
			break;

		case "PA_Compare_1":
			
			Compare_Light_Show();
			break;

		case "PA_Compare_2":

			// While MyCompare_sw stays 0, each frame sends the flow back to the fast phase with 12
			// more flickers; the slow phase only counts down once it is nonzero.
			if(MaLiData.MyCompare_sw == 0) {
				MaLiData.Run_Compare1 = 12;
				SetPlayFlow_A("PA_Compare_1");
			}

			Compare_Light_Show2();
			break;

		case "PA_Compare_OK1":

			if(DelayTime_Chk(1.5f)){

				Btn_Compare_sw = false;
				SetPlayFlow_A("PA_Compare");
			}


			break;



		case "PA_Compare_OK":
			// AllWinScore here is the value after the compare; it is saved with credit, as in
			// PA_RunLight.
			PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit + MaLiData.AllWinScore);
			PlayerPrefs.Save();
            
			if(MaLiData.AllWinScore > 0){

				Sound_Bet.clip = (AudioClip)Resources.Load("Audio/HaveWin1", typeof(AudioClip));
				Sound_Bet.Play();
				
				Txt_WinScore.text = MaLiData.AllWinScore.ToString();

				// A win returns to PA_Compare after 1.5 seconds, so the player can double up again
				// or collect.
				SetPlayFlow_A("PA_Compare_OK1");
				DelayTime_Zero();

                if (MaLiData.Compare_Lv < 10) MaLiData.Compare_Lv++;

			}else{
				Sound_Bet.clip = (AudioClip)Resources.Load("Audio/Stop", typeof(AudioClip));
				Sound_Bet.Play();

				Txt_WinScore.text = MaLiData.AllWinScore.ToString();
				// A loss goes straight to PA_Play, skipping the ad countdown in PA_Ini for this
				// round.
				SetPlayFlow_A("PA_Play");
			}

			break;




		#region -----加減分

		case "Add_WinScore":

			// DoAddWinScore runs once per frame until the whole win has moved into Credit.
			if(DoAddWinScore() == true){
				
				Sound_Bet.Stop();

				DelayTime_Zero();
				if(IsAutoPlay == false)
					SetPlayFlow_A("PA_Ini");
				else
					SetPlayFlow_A("AutoPlayDelay");
				
			}
			break;

		case "AutoPlayDelay":

			if(DelayTime_Chk(1))
				SetPlayFlow_A("PA_Ini");
			break;

		#endregion -----加減分

		}






	}





	/// <summary>
	/// Counts one round toward an ad and, when it reaches 0, resets it and shows one ad, trying the
	/// sources in the same turn order as PA_Ads_cnt02. It saves the counter each call.
	/// </summary>
	public virtual void Ck_ADS_Cnt() {

		//============廣告倒數==============
		Ads_cnt--;
		if(Ads_cnt == 0){
			Ads_cnt = Ads_NeedCnt;
			
			if(GsMain.MyUnityADS.IsReadyShow() && Ads_mode == 0){	// 如果這次聯運廣告OK
				GsMain.MyUnityADS.ShowAd();							// 就出現不換位
				Ads_mode = 1;
			}else if(AdmobInfo.IsAdInterstitial == "Yes"){	// else 如果這次餐椅廣告OK
				AdmobInfo.IsAdInterstitial = "Show";						// 就出現換位
				Ads_mode = 0;
			}
		}
		
		Txt_AdsCnt.text = "廣告倒數: " + Ads_cnt;
		
		PlayerPrefs.SetInt("Ads_cnt", Ads_cnt);
		PlayerPrefs.Save();
		//============廣告倒數==============
	}





	public virtual void Get_FreeChip_Tip() {

		// The offer is only shown when either video source reports it is ready; the "AdsPoint"
		// action goes to the tip.
		if(GsMain.MyUnityADS.IsReady() || AdmobInfo.IsVideoLoaded == "Yes"){
			Tip.SetActive(true);
			Js_Tip = (Ani_MessageTip)Tip.GetComponent("Ani_MessageTip");
			if(GameData.LanguageMode == 0){
				Js_Tip.SetText("看影片領獎勵金\n\n+ 3000", "No", "OK", String.Empty, "AdsPoint"); 
			}else{
				Js_Tip.SetText("Tips！Look Ad Video. \nGet Free Chips？", "No", "Yes", String.Empty, "AdsPoint"); 
			}
		}
	}




	public virtual void Compare_Light_Show() {

		// Fast flicker: 12 steps (Run_Compare1 set by the big/small buttons) that swap the Big and
		// Small lights and show a random digit, then hand over to PA_Compare_2.
		if(Compare_cnt < 8)
			Compare_cnt += 100 * Time.deltaTime;
		else{
			Compare_cnt = 0;
			MaLiData.Light_Compare_sw = !MaLiData.Light_Compare_sw;

			Light_Big.enabled = MaLiData.Light_Compare_sw;
			Light_Small.enabled = !MaLiData.Light_Compare_sw;

			MaLiData.Run_Compare1--;
			Txt_BigSmall.text = UnityEngine.Random.Range(0, 10).ToString();

			Js_AniOpen.PlaySound_Eft(1);

			if(MaLiData.Run_Compare1 == 0)
				SetPlayFlow_A("PA_Compare_2");
						
		}
	}






	public virtual void Compare_Light_Show2() {

		// Slow flicker: same swap, but a step needs 60 instead of 8, about 0.6 s per step. When
		// Run_Compare2 reaches 0 the result digit Compare_Num is shown and PA_Compare_OK judges
		// the win.
		if(Compare_cnt < 60)
			Compare_cnt += 100 * Time.deltaTime;
		else{
			Compare_cnt = 0;
			Txt_BigSmall.text = UnityEngine.Random.Range(0, 10).ToString();

			MaLiData.Light_Compare_sw = !MaLiData.Light_Compare_sw;
			Light_Big.enabled = MaLiData.Light_Compare_sw;
			Light_Small.enabled = !MaLiData.Light_Compare_sw;

			MaLiData.Run_Compare2--;

			if(MaLiData.Run_Compare2 == 0){
				SetPlayFlow_A("PA_Compare_OK");

				Js_AniOpen.PlaySound_Eft(2);
				Txt_BigSmall.text = MaLiData.Compare_Num.ToString();
				
			}else{
				Js_AniOpen.PlaySound_Eft(1);
			}
						
		}
	}





















	/// <summary>
	/// Moves the pending win into Credit one step per frame and returns true once nothing is left.
	/// Example: 250 pending loses 1 per frame, reaching 200 after 50 frames. On frame 51 it drops
	/// 100 plus 1, to 99, and it then counts down 1 per frame to 0 on frame 150. After frame 100,
	/// 1000 and 10000 steps can both apply in the same frame.
	/// </summary>
	public virtual Boolean DoAddWinScore() {

		WinToPointCount1++;

		if(WinToPointCount1 > 50 && Need_AddWinScore > 100){	
			Need_AddWinScore -= 100;
			MaLiData.MyMaLiMa.Credit += 100;
		}

		if(WinToPointCount1 > 100 ){
			if(Need_AddWinScore > 1000){	
				Need_AddWinScore -= 1000;
				MaLiData.MyMaLiMa.Credit += 1000;
			}

			if(Need_AddWinScore > 10000){	
				Need_AddWinScore -= 10000;
				MaLiData.MyMaLiMa.Credit += 10000;
			}
		}

		if(Need_AddWinScore > 0){	
			Need_AddWinScore -= 1;
			MaLiData.MyMaLiMa.Credit += 1;
		}

		Txt_Credit.text = MaLiData.MyMaLiMa.Credit.ToString();


		//====在贏分數====
		Txt_WinScore.text = Need_AddWinScore.ToString();

		if(Need_AddWinScore <= 0){
			
			// The frame counter is only reset here, so the next win again starts with single
			// steps.
			WinToPointCount1 = 0;
			return true;
		}

		return false;
	}












	/// <summary>
	/// Replays the round with the bets left after CheckIsOnceMore cleared half of them. No credit
	/// is taken, and Start_RunLight(1) and the true flag mark the replay.
	/// </summary>
	public virtual void GoOnceMore() {

		Get_TotalBet();

		// If every remaining slot is 0 the round simply ends.
		if(TotalBet > 0){

			
			Txt_Credit.text = MaLiData.MyMaLiMa.Credit.ToString();

			Js_AniOpen.Start_RunLight(1);
			SetPlayFlow_A("PA_RunLight");

            MaLiData.GetSoloGameResult(TotalBet, true);
			MaLiData.GetWinScore(MyBet);
					
			MaLiData.Get_SoloJackPot_Result(TotalBet);

		}else{
			DelayTime_Zero();
			if(IsAutoPlay == false)
				SetPlayFlow_A("PA_Ini");
			else
				SetPlayFlow_A("AutoPlayDelay");
		}
	}










	public virtual void CheckIsOnceMore() {

		Int32 i;

		// Value 1 clears slots 0 to 3 and value 2 clears slots 4 to 7; the other half is replayed
		// by GoOnceMore one second later.
		if(MaLiData.R_OnceMore == 1){	// 小三元 OnceMore

			for(i=0; i<4; i++){
				MyBet[i] = 0;
				Txt_Bet[i].text = String.Empty;

				DelayTime_Zero();
				SetPlayFlow_A("GoOnceMore");		

			}
		}else if(MaLiData.R_OnceMore == 2){ // 連線 OnceMore

			for(i=4; i<8; i++){
				MyBet[i] = 0;
				Txt_Bet[i].text = String.Empty;

				DelayTime_Zero();
				SetPlayFlow_A("GoOnceMore");					
				
			}
		}else{

			DelayTime_Zero();
			if(IsAutoPlay == false)
				SetPlayFlow_A("PA_Ini");
			else
				SetPlayFlow_A("AutoPlayDelay");

		}




	}





	public virtual Boolean GoPlay() {

		// Back_MyBet brings back the saved bets unless a once-more is pending, so a normal round
		// repeats the last bets.
		Js_AniOpen.Open_GoEnd();

		Back_MyBet();

		Get_TotalBet();
		if(TotalBet > 0){

			// Credit must cover the full total; otherwise the free chip offer is shown and false
			// is returned, which stops auto play.
			if(MaLiData.MyMaLiMa.Credit >= TotalBet){		// 上分 > 下注

				MaLiData.MyMaLiMa.Credit -= TotalBet;
				Debug.Log("MaLiData.MyMaLiMa.Credit:" + MaLiData.MyMaLiMa.Credit);	
				Txt_Credit.text = MaLiData.MyMaLiMa.Credit.ToString();

				Js_AniOpen.Start_RunLight(0);
				SetPlayFlow_A("PA_RunLight");


				MaLiData.GetSoloGameResult(TotalBet, false);
				MaLiData.GetWinScore(MyBet);
					
				MaLiData.Get_SoloJackPot_Result(TotalBet);

				return true;

			}else{
				
				Get_FreeChip_Tip();
			}

		}else{
			// With no bet the round counts as handled: the once-more flag is cleared and true is
			// returned.
			MaLiData.R_OnceMore = 0;

			Back_MyBet();
			return true;
		}
		return false;
	}






















	public virtual void BTN_SetSound() {
		
		// Spt_Sound[1] is the muted icon and Spt_Sound[0] the sound-on icon; all three audio
		// sources go to volume 0 or 1.
		GameData.IsSoundOff = !GameData.IsSoundOff;
		if(GameData.IsSoundOff){
			
			MyBtn_SetSound.image.sprite = Spt_Sound[1];

			Sound_Bet.volume = 0;
			Js_AniOpen.Sound_Eft.volume = 0;
			Js_AniOpen.Sound_Music.volume = 0;
		}else{
			
			MyBtn_SetSound.image.sprite = Spt_Sound[0];

			Sound_Bet.volume = 1;
			Js_AniOpen.Sound_Eft.volume = 1;
			Js_AniOpen.Sound_Music.volume = 1;
		}
	}






	public virtual void BTN_GameExit() {
		
		// The loading prefab is created before this object is destroyed, so the scene is not left
		// without a game object.
		Instantiate(Resources.Load("Prefabs/Loading"));
		Destroy(gameObject);
	}











	public virtual void BTN_Big() {

		// Big and small are only accepted while a win waits in PA_Compare; MyCompare 1 picks big.
		if(PlayFlow_A == "PA_Compare"){

			SetPlayFlow_A("PA_Compare_1");

			MaLiData.MyCompare_sw = 0;
			MaLiData.MyCompare = 1;
			MaLiData.Run_Compare1 = 12;
			MaLiData.Start_Compare_sw = MaLiData.Light_Compare_sw;

			Js_AniOpen.Close_Music();
			MaLiData.GetSoloCompare(MaLiData.MyCompare);

		}	
	}




	public virtual void BTN_Small() {
		
		if(PlayFlow_A == "PA_Compare"){

			SetPlayFlow_A("PA_Compare_1");

			MaLiData.MyCompare_sw = 0;
			// MyCompare 2 picks small; otherwise the same as BTN_Big.
			MaLiData.MyCompare = 2;
			MaLiData.Run_Compare1 = 12;
			MaLiData.Start_Compare_sw = MaLiData.Light_Compare_sw;

			Js_AniOpen.Close_Music();
			MaLiData.GetSoloCompare(MaLiData.MyCompare);

		}	
	}






	public virtual void BTN_AutoPlay() {
		
		// Auto play cannot be toggled while nothing is bet.
		if(TotalBet == 0)
			return;

		IsAutoPlay = !IsAutoPlay;	// 如果有遊戲結果，就回應按鈕

		if(IsAutoPlay == true){
			MyBtn_AutoIng.gameObject.SetActive(true);
			MyBtn_Auto.gameObject.SetActive(false);
		}else{
			MyBtn_AutoIng.gameObject.SetActive(false);
			MyBtn_Auto.gameObject.SetActive(true);
		}

	}



	public virtual void BTN_WinScore() {
		
		// Collects the win without a double-up; the count-up then runs in Add_WinScore.
		if(PlayFlow_A == "PA_Compare"){
			Need_AddWinScore = MaLiData.AllWinScore;
			Js_AniOpen.Close_Music();
			SetPlayFlow_A("Add_WinScore");
			
			if(Need_AddWinScore > 0){
				Sound_Bet.clip = (AudioClip)Resources.Load("Audio/add_coin", typeof(AudioClip));
				Sound_Bet.Play();
			}

		}




	}


	public virtual void BTN_Start() {

		if(PlayFlow_A == "PA_Play")
			if(TotalBet > 0)
				GoPlay();
	}











	public virtual void Do_Btn_Bet(Int32 i) {
		
		// Bets can only change in PA_Play, with no once-more pending and auto play off.
		if(PlayFlow_A != "PA_Play" || MaLiData.R_OnceMore >0 || IsAutoPlay == true)
			return;

		Int32 _cnt = 0;

		// Each press adds one unit up to 9 units, and the next press clears the slot. With
		// CO_OneBet 10 the amounts go 10, 20 … 90, then 0.
		if(MyBet[i] < MaLiData.MaLiSData.CO_OneBet*9)
			MyBet[i] = MyBet[i] + MaLiData.MaLiSData.CO_OneBet;
		else
			MyBet[i] = 0;

		if(MyBet[i] > 0){
			_cnt = MyBet[i] / MaLiData.MaLiSData.CO_OneBet;
			Txt_Bet[i].text = _cnt.ToString();
		}else
			Txt_Bet[i].text = "0";

			// Slot i plays its own clip, Put01 to Put08, through the D2 format.
			Sound_Bet.clip = (AudioClip)Resources.Load("Audio/Put" + (i+1).ToString("D2"), typeof(AudioClip));
			Sound_Bet.Play();
		
		// The backup is updated so GoPlay's restore keeps this change.
		Save_MyBet();
		Get_TotalBet();
		Js_AniOpen.Open_GoEnd();
	}



	public virtual void BTN_Bet_0() {

		Do_Btn_Bet(0);
	}

	public virtual void BTN_Bet_1() {
		
		Do_Btn_Bet(1);
	}
	
	public virtual void BTN_Bet_2() {
		
		Do_Btn_Bet(2);
	}
	
	public virtual void BTN_Bet_3() {
		
		Do_Btn_Bet(3);
	}
	
	public virtual void BTN_Bet_4() {
		
		Do_Btn_Bet(4);
	}
	
	public virtual void BTN_Bet_5() {
		
		Do_Btn_Bet(5);
	}
	
	public virtual void BTN_Bet_6() {
		
		Do_Btn_Bet(6);
	}
	
	public virtual void BTN_Bet_7() {
		
		Do_Btn_Bet(7);
	}




	public virtual void BTN_BetAll() {

		if(PlayFlow_A != "PA_Play" || MaLiData.R_OnceMore >0 || IsAutoPlay == true)
			return;

		Js_AniOpen.Open_GoEnd();


		Int32 i;
		Int32 _cnt = 0;

		Int32 _cnt1 = 0;
		for(i=0; i<8; i++)
			_cnt1 += MyBet[i];


		// If the current total equals CO_BetMax every slot is cleared; otherwise each slot gets
		// CO_BetMax / 8 (integer division, 7920 gives 990), which may go past the 9-unit cap of
		// Do_Btn_Bet.
		for(i=0; i<8; i++)
			if(_cnt1 != MaLiData.MaLiSData.CO_BetMax)
				MyBet[i] = MaLiData.MaLiSData.CO_BetMax / 8;
			else
				MyBet[i] = 0;

		for(i=0; i<8; i++){
			if(MyBet[i] > 0){
				_cnt = MyBet[i] / MaLiData.MaLiSData.CO_OneBet;
				Txt_Bet[i].text = _cnt.ToString();
			}else
				Txt_Bet[i].text = "0";
		}

			Sound_Bet.clip = (AudioClip)Resources.Load("MaLi/Audio/Put01", typeof(AudioClip));
			Sound_Bet.Play();

		Save_MyBet();
		Get_TotalBet();
	}






	public virtual void Update () {
		
		// The flow advances first; then the reward flags set by the ad callbacks are checked.
		ProcRun();

		if(UnityAdsInfo.Ads_Flow == "ShowAds_OK"){
			// The flag is cleared before the reward is paid, so each finished ad pays 3000 once.
			UnityAdsInfo.Ads_Flow = String.Empty;

			MaLiData.MyMaLiMa.Credit += 3000;
			Txt_Credit.text = MaLiData.MyMaLiMa.Credit.ToString();
			
			PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit);
			PlayerPrefs.Save();
			
			Tip.SetActive(true);
			Js_Tip = (Ani_MessageTip)Tip.GetComponent("Ani_MessageTip");
			
			if(GameData.LanguageMode == 0){
				Js_Tip.SetText("獎勵金!\n\n+ 3000 ", String.Empty, String.Empty, "OK", "Nothing"); 
			}else{
				Js_Tip.SetText("Get Free Chips !\n\n+ 3000 Points", String.Empty, String.Empty, "OK", "Nothing"); 
			}
		}

		if(AdmobInfo.IsVideoShowed == "Show_Ok"){
			AdmobInfo.IsVideoShowed = String.Empty;

			MaLiData.MyMaLiMa.Credit += 3000;
			Txt_Credit.text = MaLiData.MyMaLiMa.Credit.ToString();
			
			PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit);
			PlayerPrefs.Save();
			
			Tip.SetActive(true);
			Js_Tip = (Ani_MessageTip)Tip.GetComponent("Ani_MessageTip");
			
			if(GameData.LanguageMode == 0){
				Js_Tip.SetText("獎勵金!\n\n+ 3000 ", String.Empty, String.Empty, "OK", "Nothing"); 
			}else{
				Js_Tip.SetText("Get Free Chips !\n\n+ 3000 Points", String.Empty, String.Empty, "OK", "Nothing"); 
			}
		}
	}










	public virtual void Get_TotalBet() {

		Int32 i;
		
		// TotalBet is static, so every instance of this class shares one total.
		TotalBet = 0;
		
		for(i=0; i<8; i++)
			TotalBet += MyBet[i];
		
		Txt_TotalBet.text = TotalBet.ToString();
	}








	public virtual void Save_MyBet() {
		
		Int32 i;
		for(i=0; i<8; i++)
			MyBet_Bk[i] = MyBet[i];
		
	}


	public virtual void Back_MyBet() {
		
		// A pending once-more keeps the half-cleared bets that CheckIsOnceMore left.
		if(MaLiData.R_OnceMore != 0) 					// == 0 沒有ONCE，不秀下一場的結果
			return;

		Debug.Log("自動轉回前下注值");

		Int32 i;
		for(i=0; i<8; i++){
			
			MyBet[i] = MyBet_Bk[i];
			
			if(MyBet[i] > 0){
				Int32 _cnt = MyBet[i] / MaLiData.MaLiSData.CO_OneBet;
				Txt_Bet[i].text = _cnt.ToString();
			}else
				Txt_Bet[i].text = "0";
			
		}
		
	}












	// ====== Set PlayFlow ======
	public static void SetPlayFlow_A(String go) {

		Debug.Log(PlayFlow_A + "-->" + go);
		PlayFlow_A = go;

	}


	// ====== DelayTime ======
	public virtual Boolean DelayTime_Chk(Single _time) {

		// Returns true once more than _time seconds have passed since the last DelayTime_Zero; for
		// example, zeroed at 10.0, a 1.5 check is false through 11.5 and true after that.
		if(Time.time <= NowTimer + _time)
			return false;
		return true;
	}

	public virtual void DelayTime_Zero() {

		NowTimer = Time.time;
	}
}
