/*
 * Keeps the static state and random result logic of a single-player machine with a 24-position
 * light ring, a three-reel bonus roll and a big/small gamble. Get_MaLiSolo_SData must run first:
 * it fills the config struct and jackpot amounts, and its CO_BetMax is a divisor in the bonus
 * payout. A ring round is GetSoloGameResult, which picks the landing position through Get_OpenData
 * and get_LightNum. GetWinScore then prices that position, or five positions, against per-type
 * bets. Get_SoloJackPot_Result clears and rolls the reels, and GetSoloCompare gambles AllWinScore.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MaLiData : MonoBehaviour
{
    [NonSerialized]
    public static string GameServer_IP1 = "192.168.10.94";

    [NonSerialized]
    public static int GameServerPort1 = 30741;

    [NonSerialized]
    public static int LanguageMode;

    [NonSerialized]
    public static int NeedAutoLogOut;

    [NonSerialized]
    public static int MaLi_WinJP_UI_sw;

    [NonSerialized]
    public static int PrixNews_List_sw;

    [NonSerialized]
    public static UnityScript.Lang.Array PrixNews_List = new UnityScript.Lang.Array();

    [NonSerialized]
    public static MaLi_Member MaLiMbr;

    [NonSerialized]
    public static MaLi_ServerData_Struct MaLiSData;

    [NonSerialized]
    public static GameObject MaLiMa_Obj;

    [NonSerialized]
    public static PlayMaLiGame JS_MaLiMa;

    [NonSerialized]
    public static bool ReMaLiMa_Sw;

    [NonSerialized]
    public static MaLiMa_Struct[] MaLiMa;

    [NonSerialized]
    public static MaLiMa_Struct MyMaLiMa;

    [NonSerialized]
    public static int EXITMaLi_sw;

    [NonSerialized]
    public static int EXITMaLi_Act;

    [NonSerialized]
    public static int F_MaNum = 1;

    [NonSerialized]
    public static int Ma_Num = 1;

    [NonSerialized]
    public static int Ma_Credit = 100000;

    [NonSerialized]
    public static int GameJP = 100000;

    [NonSerialized]
    public static int GameJP_777 = 10000;

    [NonSerialized]
    public static int GameJP_Start = 10000;

    [NonSerialized]
    public static bool IsTrainLight;

    [NonSerialized]
    public static int HoldMaNum;

    [NonSerialized]
    public static int HoldTime;

    [NonSerialized]
    public static int HitMaNum;

    [NonSerialized]
    public static bool NeedCloseTipBox;

    [NonSerialized]
    public static int NowIsMessageTip;

    [NonSerialized]
    public static bool Start_Compare_sw;

    [NonSerialized]
    public static bool Light_Compare_sw;

    [NonSerialized]
    public static int MyCompare_sw;

    [NonSerialized]
    public static int MyCompare;

    [NonSerialized]
    public static int R_Compare;

    [NonSerialized]
    public static int Run_Compare1;

    [NonSerialized]
    public static int Run_Compare2;

    [NonSerialized]
    public static int AllWinScore;

    /// <summary>
    /// Type at each of the 24 ring positions, indexed 0–23 by R_LightNum. Types 1–8 pay in
    /// GetWinScore, and types 9 and 10 set R_OnceMore.
    /// </summary>
    [NonSerialized]
    public static int[] F_Type_A = new int[]{
            8,
            1,
            1,
            3,
            5,
            5,
            9,
            1,
            2,
            2,
            4,
            7,
            7,
            1,
            3,
            3,
            6,
            6,
            10,
            1,
            4,
            2,
            4,
            8
        };

    /// <summary>
    /// Covers the same positions. Each entry either equals F_Type_A or is 0, and it is 0 at every
    /// third position (2, 5, 8 … 23). GetWinScore pays the higher multiplier when it is non-zero,
    /// and get_LightNum matches on both tables.
    /// </summary>
    [NonSerialized]
    public static int[] F_Type_B = new int[]{
            8,
            1,
            0,
            3,
            5,
            0,
            9,
            1,
            0,
            2,
            4,
            0,
            7,
            1,
            0,
            3,
            6,
            0,
            10,
            1,
            0,
            2,
            4,
            0
        };

    [NonSerialized]
    public static int[] F_Type_S = new int[]{
            0,
            0,
            1,
            0,
            0,
            5,
            9,
            0,
            2,
            0,
            0,
            7,
            0,
            0,
            3,
            0,
            0,
            6,
            10,
            0,
            4,
            0,
            0,
            8
        };

    [NonSerialized]
    public static int IsAllJP;

    [NonSerialized]
    public static int IsAllJP777;

    [NonSerialized]
    public static int IsAllJPStar;

    [NonSerialized]
    public static int R_Start_Ok;

    [NonSerialized]
    public static int R_WinScore;

    [NonSerialized]
    public static int R_LightNum;

    /// <summary>
    /// Five positions counting backwards, filled only for a train result and all zero otherwise.
    /// </summary>
    [NonSerialized]
    public static int[] R_LightNum5 = new int[5];

    [NonSerialized]
    public static int[] R_Type = new int[5];

    [NonSerialized]
    public static int[] R_Rate = new int[5];

    /// <summary>
    /// Index 0–2 into Rate1, and R_Rate2 likewise into Rate2; both are drawn each round by
    /// GetSoloGameResult.
    /// </summary>
    [NonSerialized]
    public static int R_Rate1 = 1;

    [NonSerialized]
    public static int R_Rate2 = 1;

    /// <summary>
    /// Set to 2 or 1 by GetWinScore for types 9 and 10. The next GetSoloGameResult then plays with
    /// bet 0 and clears it.
    /// </summary>
    [NonSerialized]
    public static int R_OnceMore;

    [NonSerialized]
    public static int IsOnceMore_Add;

    [NonSerialized]
    public static GameObject WinJp_UI;

    [NonSerialized]
    public static int BetMode;

    [NonSerialized]
    public static int Win_Score = 0;

    [NonSerialized]
    public static int Win_Type = 0;

    [NonSerialized]
    public static int Win_Rate = 0;

    /// <summary>
    /// The three reel values: each 1–8 on a loss, or all equal to Win_Type on a win.
    /// </summary>
    [NonSerialized]
    public static int[] Bet_Roll = new int[]{
            1,
            2,
            3
        };

    /// <summary>
    /// Bet multiplier indexed by Win_Type 1–8.
    /// </summary>
    [NonSerialized]
    public static int[] Bar_WinRate = new int[]{
            0,
            2,
            3,
            5,
            10,
            15,
            30,
            50,
            100
        };

    /// <summary>
    /// Cumulative thresholds on a 0–199 draw. The first entry above the draw gives Win_Type = index
    /// + 1, so type 1 covers 0–129, type 2 covers 130–149 and type 8 only 198–199.
    /// </summary>
    [NonSerialized]
    public static int[] Bar_Rate = new int[]{
            130,
            150,
            165,
            175,
            185,
            196,
            198,
            200
        };

    [NonSerialized]
    public static int BarRecTime;

    /// <summary>
    /// Counts consecutive bonus rolls without a win; above 100, the next roll is a forced win.
    /// </summary>
    [NonSerialized]
    public static int NoWinBar_Time;

    [NonSerialized]
    public static int Compare_Lv;

    [NonSerialized]
    public static int Compare_Num;

    [NonSerialized]
    public static int[] Rate1 = new int[]{
            10,
            15,
            20
        };

    [NonSerialized]
    public static int[] Rate2 = new int[]{
            20,
            30,
            40
        };

    [NonSerialized]
    public static int[] Rate_A = new int[0];

    [NonSerialized]
    public static int r_time;

    /// <summary>
    /// Countdown to a forced train result. It is decremented each ordinary round and stored in
    /// PlayerPrefs after every change.
    /// </summary>
    [NonSerialized]
    public static int TrainLight_Cnt = 2;
    /// <summary>
    /// Wins on a 2% draw or once more than 100 misses have built up. Example: bet 10, rate 170 →
    /// the first Bar_Rate above 170 is 175 at index 3 → Win_Type 4 → Win_Score 10 × Bar_WinRate[4]
    /// = 100. Types 6, 7 and 8 add a jackpot share: with GameJP_Start 50000, bet 72 and CO_BetMax
    /// 720, type 6 adds 50000 × 72 / 720 = 5000. Multiplying before dividing keeps integer
    /// precision.
    /// </summary>
    public static void GetSoloLaBarResult(int bet)
    {
        int i;
        Win_Type = 0;
        int rate = UnityEngine.Random.Range(0, 200);
        if (UnityEngine.Random.Range(0, 100) < 2 || MaLiData.NoWinBar_Time > 100)
        {
            UnityEngine.Debug.Log("aa=" + rate);
            // A forced win redraws from 0–164, which stays below Bar_Rate[2] = 165, so only types
            // 1–3 can come out.
            if (MaLiData.NoWinBar_Time > 100)
            {
                rate = UnityEngine.Random.Range(0, 165);
            }
            // An ordinary win draws 0–199 and Bar_Rate[7] is 200, so the loop always finds a type.
            // The inner loop reuses i, and the break that follows ends the outer loop.
            for (i = 0; i < 8; i++)
            {
                if (MaLiData.Bar_Rate[i] > rate)
                {
                    MaLiData.Win_Type = i + 1;
                    for (i = 0; i < 3; i++)
                    {
                        MaLiData.Bet_Roll[i] = MaLiData.Win_Type;
                    }
                    MaLiData.Win_Score = bet * MaLiData.Bar_WinRate[MaLiData.Win_Type];
                    if (MaLiData.Win_Type == 6)
                    {
                        MaLiData.Win_Score += MaLiData.GameJP_Start * bet / MaLiData.MaLiSData.CO_BetMax;
                    }
                    if (MaLiData.Win_Type == 7)
                    {
                        MaLiData.Win_Score += MaLiData.GameJP_777 * bet / MaLiData.MaLiSData.CO_BetMax;
                    }
                    if (MaLiData.Win_Type == 8)
                    {
                        MaLiData.Win_Score += MaLiData.GameJP * bet / MaLiData.MaLiSData.CO_BetMax;
                    }
                    UnityEngine.Debug.Log("Roll_WinScore:" + MaLiData.Win_Score + " bet:" + bet);
                    MaLiData.NoWinBar_Time = 0;
                    break;
                }
            }
        }
        else
        {
            // On a loss each reel draws 1–8, since the int Random.Range excludes its upper bound.
            // If all three match, the third is redrawn until it differs, so a losing roll never
            // shows three of a kind.
            MaLiData.NoWinBar_Time++;
            for (i = 0; i < 3; i++)
            {
                MaLiData.Bet_Roll[i] = UnityEngine.Random.Range(1, 9);
            }
            if (MaLiData.Bet_Roll[0] == MaLiData.Bet_Roll[1] && MaLiData.Bet_Roll[1] == MaLiData.Bet_Roll[2])
            {
                while (true)
                {
                    rate = UnityEngine.Random.Range(1, 9);
                    if (rate != MaLiData.Bet_Roll[2])
                    {
                        MaLiData.Bet_Roll[2] = rate;
                        break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Instantiates the play UI prefab from Resources, choosing the English one for any
    /// LanguageMode other than 0.
    /// </summary>
    public static void LoadGame()
    {
        if (MaLiData.LanguageMode == 0)
        {
            UnityEngine.Object.Instantiate(Resources.Load("MaLi/Prefabs/MaLi_PlayUI"));
            return;
        }
        UnityEngine.Object.Instantiate(Resources.Load("MaLi/Prefabs/MaLi_PlayUI_En"));
    }
    /// <summary>
    /// Sets the shown side R_Compare from the win flag and the player's pick MyCompare, where 1 is
    /// one side and any other value counts as 2. With Start_Compare_sw false, a win shows the
    /// picked side and a loss the other; with it true, the mapping flips. Example: switch false,
    /// MyCompare 2, IsWin 5 → R_Compare 2, Run_Compare2 6.
    /// </summary>
    public static void Proc_Compare(int IsWin)
    {
        if (IsWin > 0)
        {
            if (MaLiData.Start_Compare_sw)
            {
                if (MaLiData.MyCompare == 1)
                {
                    MaLiData.R_Compare = 2;
                }
                else
                {
                    MaLiData.R_Compare = 1;
                }
            }
            else
            {
                if (MaLiData.MyCompare == 1)
                {
                    MaLiData.R_Compare = 1;
                }
                else
                {
                    MaLiData.R_Compare = 2;
                }
            }
        }
        else
        {
            if (MaLiData.Start_Compare_sw)
            {
                if (MaLiData.MyCompare == 1)
                {
                    MaLiData.R_Compare = 1;
                }
                else
                {
                    MaLiData.R_Compare = 2;
                }
            }
            else
            {
                if (MaLiData.MyCompare == 1)
                {
                    MaLiData.R_Compare = 2;
                }
                else
                {
                    MaLiData.R_Compare = 1;
                }
            }
        }
        MaLiData.Run_Compare2 = 4 + MaLiData.R_Compare;
    }
    /// <summary>
    /// Gambles AllWinScore on big (1) or small. The win chance is winChances[Compare_Lv] percent,
    /// so Compare_Lv must stay 0–10; GetSoloGameResult resets it to 0, giving 55%. A win doubles
    /// AllWinScore (40 becomes 80) and puts Compare_Num in 5–9 for big or 0–4 for small. A loss
    /// zeroes AllWinScore and puts Compare_Num on the other side.
    /// </summary>
    public static void GetSoloCompare(int bigSmall)
    {
        int[] winChances = new int[]
        {
            55,
            40,
            30,
            45,
            30,
            40,
            30,
            20,
            30,
            20,
            10
        };
        MaLiData.MyCompare = bigSmall;
        int score = MaLiData.AllWinScore;
        if (winChances[MaLiData.Compare_Lv] > UnityEngine.Random.Range(0, 100))
        {
            MaLiData.R_Compare = bigSmall;
            if (bigSmall == 1)
            {
                MaLiData.Compare_Num = UnityEngine.Random.Range(5, 10);
            }
            else
            {
                MaLiData.Compare_Num = UnityEngine.Random.Range(0, 5);
            }
        }
        else
        {
            score *= -1;
            if (bigSmall == 1)
            {
                MaLiData.R_Compare = 2;
                MaLiData.Compare_Num = UnityEngine.Random.Range(0, 5);
            }
            else
            {
                MaLiData.R_Compare = 1;
                MaLiData.Compare_Num = UnityEngine.Random.Range(5, 10);
            }
        }
        UnityEngine.Debug.Log("MyCompare=" + MaLiData.MyCompare + ",R_Compare=" + MaLiData.R_Compare);
        // These values are overwritten by Proc_Compare below, which runs last.
        MaLiData.Run_Compare2 = 4 + MaLiData.R_Compare - 1;
        MaLiData.Run_Compare1 = 12;
        if (score > 0)
        {
            MaLiData.AllWinScore += score;
        }
        else
        {
            MaLiData.AllWinScore = 0;
        }
        // score carries the outcome, positive on a win and negative on a loss. When AllWinScore
        // was already 0, score is 0 either way and Proc_Compare takes its loss path.
        MaLiData.Proc_Compare(score);
        MaLiData.MyCompare_sw = 1;
    }
    /// <summary>
    /// Scans all 24 positions cyclically from a random start and returns the first whose F_Type_A
    /// and F_Type_B match both arguments, so the start chooses among several matches. Example: (8,
    /// 0) matches only position 23, and (8, 8) only position 0. Returns 2 when nothing matches.
    /// </summary>
    public static int get_LightNum(int type_a, int type_b)
    {
        int lightNum = UnityEngine.Random.Range(0, 24);
        int i;
        for (i = 0; i < 24; i++)
        {
            if (MaLiData.F_Type_A[lightNum] == type_a && MaLiData.F_Type_B[lightNum] == type_b)
            {
                return lightNum;
            }
            lightNum++;
            if (lightNum == 24)
            {
                lightNum = 0;
            }
        }
        return 2;
    }
    /// <summary>
    /// Picks the landing position from a 0–199 draw: below 15 gives the (8,8) position, 15–29 the
    /// (8,0) one, and 30–49 a train. Otherwise a 0–99 draw decides: below 40 gives any position
    /// 1–22, below 90 a type 1–6 position with F_Type_B 0, 90 gives (7,7), 91–92 gives (6,6), 93–95
    /// gives (5,5), and 96–99 a matching pair of type 1–4.
    /// </summary>
    public static int Get_OpenData()
    {
        int i = 0;
        MaLiData.IsTrainLight = false;
        for (i = 0; i < 5; i++)
        {
            MaLiData.R_LightNum5[i] = 0;
        }
        int rrand = UnityEngine.Random.Range(0, 200);
        if (rrand < 15)
        {
            return MaLiData.get_LightNum(8, 8);
        }
        if (rrand < 30)
        {
            return MaLiData.get_LightNum(8, 0);
        }
        // Once the first draw is 30 or more, a train also fires when TrainLight_Cnt has reached 0.
        // It fills R_LightNum5 with the chosen position and the four before it, wrapping below 0
        // to 23, so starting at 1 gives 1, 0, 23, 22, 21. The counter then resets to 25–59 and is
        // saved.
        if (rrand < 50 || MaLiData.TrainLight_Cnt <= 0)
        {
            int passLightNum = MaLiData.get_LightNum(UnityEngine.Random.Range(1, 7), 0);
            MaLiData.IsTrainLight = true;
            for (i = 0; i < 5; i++)
            {
                MaLiData.R_LightNum5[i] = passLightNum;
                passLightNum--;
                if (passLightNum < 0)
                {
                    passLightNum = 23;
                }
            }
            MaLiData.TrainLight_Cnt = UnityEngine.Random.Range(25, 60);
            PlayerPrefs.SetInt("TrainLight_Cnt", MaLiData.TrainLight_Cnt);
            PlayerPrefs.Save();
            return MaLiData.R_LightNum5[0];
        }
        MaLiData.TrainLight_Cnt--;
        PlayerPrefs.SetInt("TrainLight_Cnt", MaLiData.TrainLight_Cnt);
        PlayerPrefs.Save();
        rrand = UnityEngine.Random.Range(0, 100);
        MaLiData.r_time++;
        UnityEngine.Debug.Log("BAR Rate_" + MaLiData.r_time + ":" + rrand);
        if (rrand < 40)
        {
            return UnityEngine.Random.Range(1, 23);
        }
        if (rrand < 90)
        {
            return MaLiData.get_LightNum(UnityEngine.Random.Range(1, 7), 0);
        }
        rrand -= 90;
        if (rrand < 1)
        {
            return MaLiData.get_LightNum(7, 7);
        }
        if (rrand >= 1 && rrand < 3)
        {
            return MaLiData.get_LightNum(6, 6);
        }
        if (rrand >= 3 && rrand < 6)
        {
            return MaLiData.get_LightNum(5, 5);
        }
        int pairType = UnityEngine.Random.Range(1, 5);
        return MaLiData.get_LightNum(pairType, pairType);
    }
    /// <summary>
    /// A pending R_OnceMore makes this round free with bet 0 and is cleared. Returns false with
    /// nothing drawn when Ma_Credit is below bet; no credit is taken in this method.
    /// </summary>
    public static bool GetSoloGameResult(int bet, bool Isoncemore)
    {
        MaLiData.Compare_Lv = 0;
        if (MaLiData.R_OnceMore > 0)
        {
            bet = 0;
            MaLiData.R_OnceMore = 0;
        }
        if (MaLiData.Ma_Credit < bet)
        {
            return false;
        }
        MaLiData.R_LightNum = MaLiData.Get_OpenData();
        int lightType = MaLiData.F_Type_A[MaLiData.R_LightNum];
        // In a once-more round, a type 9 or 10 landing moves one position forward, from 6 to 7 or
        // from 18 to 19, both of which are type 1.
        if (Isoncemore)
        {
            if (lightType == 9 || lightType == 10)
            {
                MaLiData.R_LightNum++;
            }
        }
        // Rate indices 0–2 pick the multipliers GetWinScore uses for types 2–7. R_WinScore is
        // zeroed here so GetWinScore can add into it.
        MaLiData.R_Rate1 = UnityEngine.Random.Range(0, 3);
        MaLiData.R_Rate2 = UnityEngine.Random.Range(0, 3);
        MaLiData.R_WinScore = 0;
        MaLiData.R_Start_Ok = 1;
        return true;
    }
    /// <summary>
    /// Clears every result field and the reels before rolling, so after a losing roll Win_Type and
    /// Win_Score stay 0 and only the reels change.
    /// </summary>
    public static void Get_SoloJackPot_Result(int bet)
    {
        MaLiData.IsAllJP = 0;
        MaLiData.IsAllJP777 = 0;
        MaLiData.IsAllJPStar = 0;
        MaLiData.BetMode = 0;
        MaLiData.Win_Score = 0;
        MaLiData.Win_Type = 0;
        MaLiData.Win_Rate = 0;
        MaLiData.Bet_Roll[0] = 0;
        MaLiData.Bet_Roll[1] = 0;
        MaLiData.Bet_Roll[2] = 0;
        MaLiData.GetSoloLaBarResult(bet);
    }
    /// <summary>
    /// Fills the solo configuration directly in the static struct and copies the three jackpots
    /// into GameJP, GameJP_777 and GameJP_Start. MaLiMa is reallocated with one default entry.
    /// CO_BetMax is the divisor of the bonus jackpot share, so this must run before any bonus roll
    /// reaches types 6–8.
    /// </summary>
    public static void Get_MaLiSolo_SData()
    {
        MaLiData.MaLiSData.All_Jackpot = 200000;
        MaLiData.MaLiSData.All_Jp777 = 100000;
        MaLiData.MaLiSData.All_JpStar = 50000;
        MaLiData.GameJP = MaLiData.MaLiSData.All_Jackpot;
        MaLiData.GameJP_777 = MaLiData.MaLiSData.All_Jp777;
        MaLiData.GameJP_Start = MaLiData.MaLiSData.All_JpStar;
        MaLiData.MaLiSData.CO_MachineCnt = 1;
        MaLiData.MaLiMa = new MaLiMa_Struct[MaLiData.MaLiSData.CO_MachineCnt];
        MaLiData.MaLiSData.CO_BetMax = 720;
        MaLiData.MaLiSData.CO_BetMin = 10;
        MaLiData.MaLiSData.CO_OneBet = 10;
        MaLiData.MaLiSData.CO_HoldCoin = 0;
        MaLiData.MaLiSData.CO_OpenMaCnt = 1;
        MaLiData.MaLiSData.CO_HoldTime = 0;
        MaLiData.MaLiSData.JP_BetMax = 0;
        MaLiData.MaLiSData.JP_BetMin = 0;
        MaLiData.MaLiSData.JP_OneBet = 0;
    }
    /// <summary>
    /// Prices the landing against Bet, which is indexed by type − 1, so Bet needs eight entries.
    /// Only the first position is scored unless IsTrainLight is set, in which case all five
    /// R_LightNum5 positions add up. Example: position 9 (type 2, F_Type_B non-zero), R_Rate1 1 and
    /// Bet[1] 10 give 10 × 15 = 150, while type 2 at position 8 pays 10 × 2 = 20. Returns
    /// R_OnceMore.
    /// </summary>
    public static int GetWinScore(int[] Bet)
    {
        int score = 0;
        int lightNum = MaLiData.R_LightNum;
        for (int i = 0; i < 5; i++)
        {
            score = 0;
            if (i > 0 && !MaLiData.IsTrainLight)
            {
                break;
            }
            if (i > 0)
            {
                lightNum = MaLiData.R_LightNum5[i];
            }
            // A non-zero F_Type_B pays ×5 for type 1, Rate1 for types 2–4, Rate2 for types 5–7 and
            // ×500 for type 8. A zero F_Type_B pays ×2, or ×100 for type 8.
            int lightType = MaLiData.F_Type_A[lightNum];
            int lightKind = MaLiData.F_Type_B[lightNum];
            switch (lightType)
            {
                case 1:
                    if (lightKind != 0)
                    {
                        score = Bet[0] * 5;
                    }
                    else
                    {
                        score = Bet[0] * 2;
                    }
                    break;

                case 2:
                    if (lightKind != 0)
                    {
                        score = Bet[1] * MaLiData.Rate1[MaLiData.R_Rate1];
                    }
                    else
                    {
                        score = Bet[1] * 2;
                    }
                    break;

                case 3:
                    if (lightKind != 0)
                    {
                        score = Bet[2] * MaLiData.Rate1[MaLiData.R_Rate1];
                    }
                    else
                    {
                        score = Bet[2] * 2;
                    }
                    break;

                case 4:
                    if (lightKind != 0)
                    {
                        score = Bet[3] * MaLiData.Rate1[MaLiData.R_Rate1];
                    }
                    else
                    {
                        score = Bet[3] * 2;
                    }
                    break;

                case 5:
                    if (lightKind != 0)
                    {
                        score = Bet[4] * MaLiData.Rate2[MaLiData.R_Rate2];
                    }
                    else
                    {
                        score = Bet[4] * 2;
                    }
                    break;

                case 6:
                    if (lightKind != 0)
                    {
                        score = Bet[5] * MaLiData.Rate2[MaLiData.R_Rate2];
                    }
                    else
                    {
                        score = Bet[5] * 2;
                    }
                    break;

                case 7:
                    if (lightKind != 0)
                    {
                        score = Bet[6] * MaLiData.Rate2[MaLiData.R_Rate2];
                    }
                    else
                    {
                        score = Bet[6] * 2;
                    }
                    break;

                case 8:
                    if (lightKind != 0)
                    {
                        score = Bet[7] * 500;
                    }
                    else
                    {
                        score = Bet[7] * 100;
                    }
                    break;

                // Types 9 and 10 pay nothing and set a free round only from the first position.
                case 9:
                    if (i == 0)
                    {
                        MaLiData.R_OnceMore = 2;
                    }
                    break;

                case 10:
                    if (i == 0)
                    {
                        MaLiData.R_OnceMore = 1;
                    }
                    break;
            }
            // Adds into the total that GetSoloGameResult zeroed, so calling this twice in one
            // round counts the win twice.
            MaLiData.R_WinScore += score;
            UnityEngine.Debug.Log("R_WinScore_" + i + ":" + MaLiData.R_WinScore);
        }
        return MaLiData.R_OnceMore;
    }
    public static void InitAdMob()
    {
    }
}
