/*
 * Runs one slot-machine screen as a string-keyed state machine. Update switches on the static
 * PlayFlow_A, while the buttons and S31_Class move it on through the static ChangePlayFlow;
 * Roll_Start tells S31_Class whether its reels may animate. A spin charges the total bet, asks
 * S31_Class for a result, then waits until S31_Class switches the flow to Run_Roll_Stop; any win
 * is then counted into the credit a little each frame. Credit and a round countdown are kept in
 * PlayerPrefs so they survive restarts, and when the countdown reaches zero 5000 coins are granted
 * and an ad step follows. S31_Data holds the bet, coin and symbol tables that both classes share.
 */
using UnityEngine;
using UnityEngine.UI;

public class Play_S31Roll : MonoBehaviour {
    
    /// <summary>
    /// Spin phase shared with S31_Class: 0 before the first spin (S31_Class.Update then returns at
    /// once), 1 while a spin runs and 2 once a round has finished. Fun_BTN_Spin accepts a press
    /// only at 0 or 2.
    /// </summary>
    public static int Roll_Start;
    public Sprite[] Sound_Tx; // 0=On ,1=Off
    public Text TM_TotalBet, TM_Win, TM_Credit, TM_BetOne, TM_WinScore;
    public Button BTN_Spin, BTN_Stop, BTN_BetAdd, BTN_BetSub, BTN_AutoSpin, BTN_AutoSpinOff, BTN_SoundOff;
    public GameObject[] WinLine;
    public bool Roll_AutoPlay;
    public int ShowWinSCore;
    public S31_Class Cs_S31Class;
    public AudioSource PlaySound;
    public AudioSource PlayAudio;
    public GameObject Tip;
    public Ani_MessageTip Cs_MsgTip;
    public int Ads_mode = 0;  //0=unity 廣告 ,1=google 廣告
    public int Ads_cnt;  //ADS次數 
    /// <summary>
    /// Number of finished rounds between bonus grants; it is also the starting value and the reset
    /// value of Ads_cnt.
    /// </summary>
    public int Ads_NeedCnt = 50;
    public GameObject WaitUI;

    /// <summary>
    /// Name of the current state read by Update. It is static so S31_Class can advance it through
    /// ChangePlayFlow, and the switch compares names case-sensitively.
    /// </summary>
    public static string PlayFlow_A = "Nothing";
    /// <summary>
    /// Time.time captured by DelayTime_Zero; every DelayTime_Chk wait is measured from it.
    /// </summary>
    private float NowTimer;

    void Awake()
    {
        //固定用高度介面 
        Screen.SetResolution(640, 960, true);  //寬與高都是正比
        // Default countdown for a first run; it is replaced by the saved value when the key
        // exists, and otherwise this default is written out.
        Ads_cnt = Ads_NeedCnt;
        if (PlayerPrefs.HasKey("Ads_cnt"))  
        {
            Ads_cnt = PlayerPrefs.GetInt("Ads_cnt");
            Debug.Log("Ads_cnt:" + Ads_cnt);
        }
        else{
            PlayerPrefs.SetInt("Ads_cnt", Ads_cnt);
            PlayerPrefs.Save();//即時寫入
        }

        if (PlayerPrefs.HasKey("MyMaLiMa_Credit"))
        {
            S31_Data.GameNowCoins = PlayerPrefs.GetInt("MyMaLiMa_Credit");
            Debug.Log("GameNowCoins:" + S31_Data.GameNowCoins);
            // A saved credit below 750 is replaced by 5000 and written back at once, e.g. a saved
            // 600 loads as 5000.
            if ( S31_Data.GameNowCoins < 750 )
            {
                S31_Data.GameNowCoins = 5000;
                PlayerPrefs.SetInt("MyMaLiMa_Credit", S31_Data.GameNowCoins);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // First run: stores S31_Data's starting credit under the key.
            PlayerPrefs.SetInt("MyMaLiMa_Credit", S31_Data.GameNowCoins);
            PlayerPrefs.Save();//即時寫入
        }
    }

    void Start()
    {
        // Two sources let Run_Roll_Stop stop the looping reel sound on PlaySound without cutting
        // short the one-shot effects on PlayAudio.
        PlaySound = gameObject.AddComponent<AudioSource>();
        PlaySound.rolloffMode = AudioRolloffMode.Linear;
        PlayAudio = gameObject.AddComponent<AudioSource>();
        PlayAudio.rolloffMode = AudioRolloffMode.Linear;
        // Roll_Start is static, so it is reset here to keep S31_Class idle until the first spin
        // even if an earlier load left it at 1 or 2.
        Roll_Start = 0;
        ChangePlayFlow("Init");
        // The total bet is the line count times the line bet, e.g. 3 * 100 = 300 with the starting
        // values.
        S31_Data.GameTotalBet = S31_Data.GameNowLine * S31_Data.GameLineBet;
        TM_TotalBet.text = S31_Data.GameTotalBet.ToString();
        TM_BetOne.text = S31_Data .GameLineBet.ToString ();
        TM_Win.text = "0";
        TM_Credit.text = S31_Data.GameNowCoins.ToString();
        TM_WinScore.text = "Press Spin or Bet !!";
        // AudioListener.pause is global, so the sound button's sprite is synced to its current
        // state.
        if (AudioListener.pause == true)
        { BTN_SoundOff.image.sprite = Sound_Tx[1]; }
        else
        { BTN_SoundOff.image.sprite = Sound_Tx[0]; }
        Ads_mode = 0;
    }

    void Update()
    {
        switch (PlayFlow_A)
        {
            //----------------------------------------------------初始化
            case "Init":
                // Init lasts one frame and falls straight through to waiting for input.
                ChangePlayFlow("Wait_Play");
                break;
            case "Wait_Play":
                if (Roll_AutoPlay == true)
                {
                    // Auto play spins 1.5 s after NowTimer, which ck_BTN resets when a round ends.
                    // With too little credit, auto play turns itself off instead.
                    if (DelayTime_Chk(1.5f))
                    {
                        if (S31_Data.GameNowCoins >= S31_Data.GameTotalBet)
                        {
                            Fun_BTN_Spin();
                        }
                        else
                        { Fun_BTN_AutoSpinOff(); }
                    }
                    
                }
                break;
            case "Run_Roll_Start":
                // GoToRunRoll switches the flow to Run_Roll_Ing, so the charge and the result draw
                // happen on one frame only. Run_Roll_Ing then idles until S31_Class sets
                // Run_Roll_Stop.
                GoToRunRoll();
                TM_WinScore.text = "Good Luck !!";
                break;
//--------
            case "Run_Roll_Ing":
                break;
//--------
            case "Run_Roll_Stop":
                // Restarts the timer so that ShowWin's 2 s pause counts from the moment the reels
                // stopped.
                DelayTime_Zero();
                PlaySound.Stop();  //停止播放聲音
                TM_Win.text = S31_Data.GameWinSCore.ToString();
                // A round with no win goes straight to the end-of-round state. Otherwise the win
                // is shown, the paying lines are lit and the count-up starts after a pause.
                if (S31_Data.GameWinSCore == 0)
                {
                    ChangePlayFlow("ck_BTN");
                    Roll_Start = 2;                    
                }
                else
                {
                    ShowWinSCore = S31_Data.GameWinSCore;
                    TM_WinScore.text = "$" + ShowWinSCore.ToString("N0");
                    ChangePlayFlow("ShowWin");
                    //中間線顯示
                    int a, MaxRate = 0;
                    // Lights each paying line and keeps the highest rate among them. Rates 50, 100
                    // and 500 (three of symbol index 3, 4 or 5 in All_Symbol) also play the
                    // big-prize sound.
                    for (a = 0; a < 3; a++)
                    {
                        if (Cs_S31Class.IsLine[a] > 0)
                        {
                            WinLine[a].SetActive(true);
                            if (Cs_S31Class.IsLineRate[a] > MaxRate)
                            {
                                MaxRate = Cs_S31Class.IsLineRate[a];
                            }
                        }
                    }
                    PlayAudio.clip = Resources.Load("S31Roll/Audio/line", typeof(AudioClip)) as AudioClip;
                    PlayAudio.Play();
                    if (MaxRate >= 50)
                    {
                        PlaySound.clip = Resources.Load("S31Roll/Audio/Prize3", typeof(AudioClip)) as AudioClip;
                        PlaySound.loop = false;
                        PlaySound.Play();
                    
                    }
                }
                    
                break;
//--------
            case "ShowWin":
                if (this.DelayTime_Chk(2))
                {
                    ChangePlayFlow("Add_WinSCore");
                }
                break;
//--------
            case "Add_WinSCore":
                // Proc_AddwinScore runs once per frame until the amount shown reaches zero.
                if (ShowWinSCore > 0)
                {
                    Proc_AddwinScore();
                }
                else
                {
                    ChangePlayFlow("ck_BTN");
                    Roll_Start = 2;
                }
                break;
//--------
            case "ck_BTN":
                // ck_BTN runs for exactly one frame per round. It re-enables the controls, counts
                // the round down, then moves to Wait_Play or to the bonus state.
                DelayTime_Zero();
                // During auto play the bet buttons stay dimmed.
                if ( Roll_AutoPlay == false)
                {
                    Set_BtnText_a(BTN_BetAdd, true);
                    Set_BtnText_a(BTN_BetSub, true);
                }
                    
                BTN_Spin.gameObject.SetActive(true);
                BTN_Stop.gameObject.SetActive(false);

                
                //---AdS
                Ads_cnt -= 1;
                // The clamp lets a countdown saved at zero or below still fire on the next round:
                // a saved 0 becomes -1, is clamped to 0, and the bonus triggers.
                if ( Ads_cnt < 0 )
                {
                    Ads_cnt = 0;
                }
                // Bonus: resets the countdown, adds 5000 credit and opens the message. With
                // Ads_NeedCnt 50, the fiftieth round after a reset lands here (49, 48, ... 0).
                if (Ads_cnt == 0)
                {
                    Ads_cnt = Ads_NeedCnt;
                    Tip.SetActive(true);
                    S31_Data.GameNowCoins += 5000;
                    Cs_MsgTip.SetText("Spin " + Ads_NeedCnt.ToString() + "次任務成功!\n\n+ 5000 點", string.Empty, string.Empty, "GO", "ShowAD");
                    TM_Credit.text = S31_Data.GameNowCoins.ToString();
                    ChangePlayFlow("PA_Ads_cnt");
                }
                else
                {
                    ChangePlayFlow("Wait_Play");
                }
                // Saved on every round so the countdown survives a restart.
                PlayerPrefs.SetInt("Ads_cnt", Ads_cnt);
                PlayerPrefs.Save();
                    
                //---AdS
                TM_WinScore.text = "Press Spin or Bet !!";
                break;
            //--------
            case "PA_Ads_cnt":
               // Update never leaves this state on its own; only a ChangePlayFlow call made
               // outside Update moves the flow on.
               break;
            //--------
            case "Pa_Ads_cnt01":
                // Shows the waiting overlay and starts a 1.5 s timer before an ad is attempted.
                WaitUI.SetActive(true);
                this.DelayTime_Zero();  
                ChangePlayFlow("PA_Ads_cnt02");
                break;
            //--------
            case "PA_Ads_cnt02":
                if( DelayTime_Chk(1.5f ) ) {
                    WaitUI.SetActive(false);
                    Ads_cnt = Ads_NeedCnt;
                    // Alternates ad sources. When the Unity ad is ready and Ads_mode is 0, it
                    // plays and Ads_mode becomes 1, so the next time the AdmobInfo interstitial
                    // flag is tried instead. If neither branch applies, no ad is shown and
                    // Ads_mode keeps its value.
                    if (MyTools.MyUnityADS.IsReadyShow() && Ads_mode == 0 )
                    {
                        MyTools.MyUnityADS.ShowAd();    //播放unity 優先
                        Ads_mode = 1;
                    }
                    else if (AdmobInfo.IsAdInterstitial == "Yes")
                    {
                        AdmobInfo.IsAdInterstitial = "Show";
                        Ads_mode = 0;
                    }

                    PlayerPrefs.SetInt("Ads_cnt", Ads_cnt);
                    PlayerPrefs.Save();
                    
                    ChangePlayFlow("Wait_Play");
                    this.DelayTime_Zero();                    
                }
                break;
            //--------
        }
    }
//----------------函數區---
    void Proc_AddwinScore()
    {
        // Cascading steps move up to 1000 + 100 + 10 + 1 credits per frame from the shown win into
        // the credit. Each step runs only while the remainder is strictly above its size, so the
        // remainder never goes negative. For example, 2345 becomes 2234 after one frame, and 12000
        // becomes 10889.
        if (ShowWinSCore > 10000)
        {
            ShowWinSCore -= 1000;
            S31_Data.GameNowCoins += 1000;
        }
        if (ShowWinSCore > 100)
        {
            ShowWinSCore -= 100;
            S31_Data.GameNowCoins += 100;
        }
        if (ShowWinSCore > 10)
        {
            ShowWinSCore -= 10;
            S31_Data.GameNowCoins += 10;
        }
        if (ShowWinSCore > 0)
        {
            ShowWinSCore -= 1;
            S31_Data.GameNowCoins += 1;
        }
        // Credit is written to PlayerPrefs only once the count-up finishes, not on every frame.
        if (ShowWinSCore == 0)
        {
            PlayerPrefs.SetInt("MyMaLiMa_Credit", S31_Data.GameNowCoins);
            PlayerPrefs.Save();		//即時寫入
        }
        TM_Credit.text = S31_Data.GameNowCoins.ToString();
        TM_WinScore.text = "$" + ShowWinSCore.ToString("N0");
    }

//----------
    void GoToRunRoll()
    {
        TM_Win.text = "0";
        // The stake is deducted and saved before the result is drawn, so the stored credit already
        // reflects it while the reels turn.
        S31_Data.GameNowCoins -= S31_Data.GameTotalBet;
        TM_Credit.text = S31_Data.GameNowCoins.ToString();
        PlayerPrefs.SetInt("MyMaLiMa_Credit", S31_Data.GameNowCoins);
        PlayerPrefs.Save();	//即時寫入
        // Clears the previous win; CheckLineType sets the new one when the third reel lands.
        S31_Data.GameWinSCore = 0;
        ChangePlayFlow("Run_Roll_Ing");
        //滾台開始
        Cs_S31Class.GetRoll_Result();

        // Roll_Start 1 wakes S31_Class.Update. Setting Roll_Stop to 0 makes each reel restart from
        // phase 0 on its next frame, and the previous win lines are hidden.
        Roll_Start = 1;
        for (int a = 0; a < 3; a++)
        {
            Cs_S31Class.Roll_Stop[a] = 0;
            WinLine[a].SetActive(false);
        }

        // Looping reel sound; Run_Roll_Stop stops it.
        PlaySound.clip = Resources.Load("S31Roll/Audio/Wheel", typeof(AudioClip)) as AudioClip;
        PlaySound.loop = true;
        PlaySound.Play();
        
    }
    
//---個功能出口

    public void Fun_SoundSet()
    {
        // Toggles the global listener pause and swaps the sprite: index 1 while paused, index 0
        // otherwise.
        AudioListener.pause = !AudioListener.pause;  //全程靜音設定
        if (AudioListener.pause == true)
        { BTN_SoundOff.image.sprite = Sound_Tx[1]; }
        else
        { BTN_SoundOff.image.sprite = Sound_Tx[0]; }
    }

    public void Fun_PlayAudio()
    {
        PlayAudio.clip = Resources.Load("S31Roll/Audio/bet", typeof(AudioClip)) as AudioClip;
        PlayAudio.Play();
    }

    public void Fun_BTN_AutoSpin()
    {
        Fun_PlayAudio();
        // Auto play starts only when the credit covers one total bet. It dims manual spin and the
        // bet buttons; Update then starts each spin from Wait_Play.
        if (S31_Data.GameNowCoins >= S31_Data.GameTotalBet)
        {
            Roll_AutoPlay = true;
            BTN_AutoSpin.gameObject.SetActive(false);
            BTN_AutoSpinOff.gameObject.SetActive(true);
            Set_BtnText_a(BTN_BetAdd, false);
            Set_BtnText_a(BTN_BetSub, false);
            Set_BtnText_a(BTN_Spin, false);
        }
        else
        {
            TM_WinScore.text = "Sorry!Coins Not Enough!";
        }
    }
    public void Fun_BTN_AutoSpinOff()
    {
        Fun_PlayAudio();
        Roll_AutoPlay = false;
        BTN_AutoSpin.gameObject.SetActive(true);
        BTN_AutoSpinOff.gameObject.SetActive(false);
        Set_BtnText_a(BTN_BetAdd, true);
        Set_BtnText_a(BTN_BetSub, true);
        Set_BtnText_a(BTN_Spin, true);

    }

    public void Fun_BTN_Add()
    {
        Fun_PlayAudio();
        // The line bet steps by 100 up to 1000, so with three lines the total bet ranges from 300
        // to 3000.
        if (S31_Data.GameLineBet < 1000)
        {
            S31_Data.GameLineBet += 100;
        }
        S31_Data.GameTotalBet = S31_Data.GameNowLine * S31_Data.GameLineBet;
        TM_TotalBet.text = S31_Data.GameTotalBet.ToString();
        TM_BetOne.text = S31_Data.GameLineBet.ToString();
    }
    public void Fun_BTN_Sub()
    {
        Fun_PlayAudio();
        // The floor is 100. The total is recomputed even when the bet did not change.
        if (S31_Data.GameLineBet >100)
        {
            S31_Data.GameLineBet -= 100;
        }
        S31_Data.GameTotalBet = S31_Data.GameNowLine * S31_Data.GameLineBet;
        TM_TotalBet.text = S31_Data.GameTotalBet.ToString();
        TM_BetOne.text = S31_Data.GameLineBet.ToString();
    }
    public void Fun_BTN_Stop()
    {
        Fun_PlayAudio();
        // StopRightNow sends every reel still in its fast phase straight to landing in S31_Class.
        // The Stop button is then disabled, so it acts once per spin.
        Cs_S31Class.StopRightNow = true;
        BTN_Stop.interactable = false;
        
    }

    public void Fun_BTN_Spin()
    {
        // Ignored while a spin runs (Roll_Start 1). The spin itself starts on the next Update
        // through Run_Roll_Start.
        if (Roll_Start == 0 || Roll_Start == 2)
        {
            if (S31_Data.GameNowCoins >= S31_Data.GameTotalBet)
            {
                ChangePlayFlow("Run_Roll_Start");
                Set_BtnText_a(BTN_BetAdd, false);
                Set_BtnText_a(BTN_BetSub, false);
                BTN_Spin.gameObject.SetActive(false);
                BTN_Stop.gameObject.SetActive(true);

                Set_BtnText_a(BTN_Stop, true);
                // Cleared here so that a Stop pressed during the previous spin does not cut this
                // one short.
                Cs_S31Class.StopRightNow = false;
            }
            else
            {
                TM_WinScore.text = "Sorry!Coins Not Enough!";
            }
        }
    }

    public void Fun_Btn_GameExit()
    {
        // Leaving is allowed only from Wait_Play. The credit is saved before the object named
        // GsMain is destroyed and the next scene loads.
        if (PlayFlow_A == "Wait_Play")
        {
            PlayerPrefs.SetInt("MyMaLiMa_Credit", S31_Data.GameNowCoins);
            PlayerPrefs.Save();		//即時寫入
            Destroy(GameObject.Find("GsMain"));
            Application.LoadLevelAsync("MaLi_Play_UI");
        }
        else { Tip.SetActive(true);
            Cs_MsgTip.SetText("遊戲行中！\n無法離開！", string.Empty, string.Empty, "OK", "Nothing");
        }
    }


    public void Set_BtnText_a(Button obj, bool sw)
    {
        obj.interactable = sw;
        // Needs a Text component on the button or one of its children; without one, _txt is null
        // and the colour access throws.
        Text _txt = obj.gameObject.GetComponentInChildren<Text>();
        Color _temp = _txt.color;
        if (sw == false)
        {
            _temp.a = 0.3f;
            _txt.color = _temp;
        }
        else
        {
            _temp.a = 1f;
            _txt.color = _temp;
        }
    }


    public bool DelayTime_Chk(float _time)
    {
        // True only once strictly more than _time seconds have passed since the last
        // DelayTime_Zero.
        if (Time.time > NowTimer + _time)
            return true;
        return false;
    }

    public void DelayTime_Zero()
    {
        NowTimer = Time.time;
    }

    /// <summary>
    /// Static so that S31_Class can end a spin; each transition is logged as old--&gt;new.
    /// </summary>
    public static void ChangePlayFlow(string Go)
    {
        Debug.Log(PlayFlow_A + "-->" + Go);
        PlayFlow_A = Go;
    }

}

/// <summary>
/// Game values shared by both classes. They are static, so they keep their values across scene
/// loads within one run.
/// </summary>
public class S31_Data
{
    public static int GameNowCoins = 10000;
    public static int GameTotalBet = 0;
    public static int GameLineBet = 100;
    public static int GameNowLine = 3;
    public static int GameWinSCore = 0;

    /// <summary>
    /// Each reel strip holds 20 names, and repeats set how often a symbol appears: the first name
    /// appears 5 times on reel 1, 2 times on reel 2 and 3 times on reel 3.
    /// </summary>
    public static string[] R1_Symbol = new string[20] { 
        "櫻桃","櫻桃","櫻桃","櫻桃","櫻桃","柳丁","柳丁","柳丁","柳丁","銅鐘",
        "銅鐘","銅鐘","西瓜", "西瓜","西瓜","葡萄","葡萄","葡萄","BAR","星星"
    };
    public static string[] R2_Symbol = new string[20] { 
        "櫻桃","櫻桃","柳丁","柳丁","柳丁","柳丁","銅鐘","銅鐘","銅鐘","銅鐘",
        "西瓜","西瓜","西瓜","葡萄", "葡萄","葡萄","葡萄","葡萄","BAR","星星"
    };
    public static string[] R3_Symbol = new string[20] { 
        "櫻桃","櫻桃","櫻桃","柳丁","柳丁","柳丁","柳丁","銅鐘","銅鐘","銅鐘",
        "銅鐘", "西瓜","葡萄","葡萄","葡萄","葡萄","葡萄","葡萄","BAR","星星"
    };

    /// <summary>
    /// Position here defines the symbol index. Get_RollPicNum returns it, and it also selects the
    /// sprite in S31_Class.Textures and drives CheckLineType's payouts.
    /// </summary>
    public static string[] All_Symbol = new string[7] {
        "櫻桃","柳丁","銅鐘","西瓜","BAR","星星","葡萄"
    };

    /// <summary>
    /// Multipliers indexed by CheckLineType's line type: 0-2 for one, two or three of symbol 0, and
    /// 3-7 for three of symbols 1-5.
    /// </summary>
    public static int[] WinRate = new int[8] { 2,5,10,15,20,50,100,500};

}


public class Ray_Table
{
    public int[] raytable = new int[3];

}
