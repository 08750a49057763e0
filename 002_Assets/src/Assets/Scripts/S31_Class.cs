/*
 * Animates three reels and scores them. Start shuffles each reel's 20-name strip into symbol
 * indices and builds a shuffled list of all 8000 stop combinations. GetRoll_Result, called by
 * Play_S31Roll when a spin starts, takes the next combination as each reel's target strip
 * position. Update steps each reel through phases 0-4 (set-up, wind-up, fast spin, landing on the
 * target, rest), and the reels stop in turn unless StopRightNow cuts the fast spin short. When
 * reel 2 lands, CheckLineType writes per-line and total wins to S31_Data and switches
 * Play_S31Roll's flow to Run_Roll_Stop.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class S31_Class : MonoBehaviour {

    public Sprite[] Textures;
    public UnityEngine.UI.Image[] PlayRoll = new Image[3];
    /// <summary>
    /// Roll[r, s] are the five symbol images of reel r, found by name under PlayRoll0{r+1}. Symbols
    /// shift from slot s to s+1, and slots 1-3 form the paylines.
    /// </summary>
    public GameObject[,] Roll = new GameObject[3, 5];
    /// <summary>
    /// Symbol index (into Textures and All_Symbol) shown in each slot.
    /// </summary>
    public int[,] Roll_Pic = new int[3, 5];
    /// <summary>
    /// Each reel's shuffled strip, stored as symbol indices.
    /// </summary>
    public int[,] Roll_PicNameA = new int[3, 20];
    /// <summary>
    /// Per reel, the strip position tracking what enters slot 0; it wraps from 19 to 0.
    /// </summary>
    public int[] Roll_3 = new int[3];
    /// <summary>
    /// Animation phase per reel: 0 set-up, 1 wind-up, 2 fast spin, 3 landing, 4 stopped.
    /// </summary>
    public int[] Roll_Step = new int[3];
    /// <summary>
    /// Play_S31Roll sets it to 0 to restart that reel at phase 0; Update then sets it back to 1.
    /// </summary>
    public int[] Roll_Stop = new int[3];
    /// <summary>
    /// Target strip position per reel, taken from RT; landing feeds symbols from here.
    /// </summary>
    public int[] Roll_Result = new int[3];
    /// <summary>
    /// Per line, the number of matching reels counted from the left, or 0 when the line does not
    /// pay; IsLineType is 999 for such lines.
    /// </summary>
    public int[] IsLine = new int[3];
    public int[] IsLineType = new int[3]; //櫻桃0,1,2,3,4,5
    public int[] IsLineRate = new int[3];
    public int[] ISLineScore = new int[3];
    /// <summary>
    /// Set by the Stop button; it ends phase 2 for every reel on its next tick.
    /// </summary>
    public bool StopRightNow;
    /// <summary>
    /// Next entry to take from RT; it wraps at 8000.
    /// </summary>
    public int RT_inx;
    public string[] R1 = new string[20];
    public string[] R2 = new string[20];
    public string[] R3 = new string[20];
    private int Roll_Inx;
    private float amtToMove;
    /// <summary>
    /// Per-reel timing accumulator; each movement tick consumes 1.
    /// </summary>
    private float[] Count = new float[3];
    /// <summary>
    /// Counts ticks in phase 1, then symbol shifts in phases 2 and 3.
    /// </summary>
    private int[] show_Int = new int[3];
    /// <summary>
    /// Extra shifts per reel in phase 2 so that the reels stop in turn: reel 0 after 9 shifts, reel
    /// 1 after 15 and reel 2 after 21.
    /// </summary>
    private int[] show_Int_Add = new int[3] {0,6,12};  
    public AudioSource PlaySound;
    private int[,] LineData = new int[3,3] { {2,7,12},{1,6,11},{3,8,13} };

    /// <summary>
    /// Every (reel 0, reel 1, reel 2) triple of strip positions, 8000 in all, shuffled.
    /// </summary>
    public ArrayList RT = new ArrayList();


    // Use this for initialization
    void Start () {
        PlaySound = gameObject.AddComponent<AudioSource>();
        PlaySound.rolloffMode = AudioRolloffMode.Linear;
        // The shuffled strips must exist before the layout below reads Roll_PicNameA.
        Get_RayTable();
        RandomRollSymbol(); 

        //食線 開始 ========
        for (int roll_inx = 0; roll_inx < 3; roll_inx++)
        {
            // Initial layout: slot b shows strip position 4-b, so slot 0 holds position 4 and slot
            // 4 holds position 0.
            string a = "PlayRoll0" + (roll_inx + 1).ToString();
            PlayRoll[roll_inx] = GameObject.Find(a).GetComponent<Image>();
            Roll_3[roll_inx] = 4;
            for (int b = 4; b >= 0; b--)
            {
                Roll_Pic[roll_inx, b] = Roll_PicNameA[roll_inx, Roll_3[roll_inx] - b];
                Roll[roll_inx, b] = GameObject.Find(a + "/Roll_" + b.ToString());
                Roll[roll_inx, b].GetComponent<Image>().sprite = Textures[Roll_Pic[roll_inx,b]];
            }
        }
        //食線 結束 ========
    }

    // Update is called once per frame
    void Update()
    {

        // Idle before the first spin. With Roll_Start 2 the loop still runs, but every reel sits
        // in phase 4.
        if (Play_S31Roll.Roll_Start == 0)
        {
            return;
        }
        // Each frame a reel either adds to Count or, once Count reaches 1, makes one movement tick
        // and subtracts 1, so it moves at most one tick per frame. Phases 1 and 2 add 1000 *
        // deltaTime; phase 3 adds ten times that.
        this.amtToMove = 10.0f * Time.deltaTime;
        for (Roll_Inx = 0; Roll_Inx < 3; Roll_Inx++)
        {
            if (Roll_Stop[Roll_Inx] == 0)
            {
                Roll_Stop[Roll_Inx] = 1;
                Roll_Step[Roll_Inx] = 0;
            }

            switch (Roll_Step[Roll_Inx])
            {
                // Phase 0 lasts one frame: it resets the counters and makes slots 1-3 visible.
                case 0:
                    show_Int[Roll_Inx] = 0;
                    Roll_Step[Roll_Inx] = 1;
                    Count[Roll_Inx] = 0;
                    Ini_Roll(Roll_Inx);
                    break;

                // Wind-up: nine ticks of +8 raise the strip 72 units before it starts to fall.
                case 1:
                    if (Count[Roll_Inx] < 1)
                    { Count[Roll_Inx] = Count[Roll_Inx] + (100.0f * this.amtToMove); }
                    else
                    {
                        Count[Roll_Inx] = Count[Roll_Inx] - 1;
                        show_Int[Roll_Inx] = show_Int[Roll_Inx] + 1;
                        var v1 = this.PlayRoll[Roll_Inx].rectTransform.localPosition;
                        v1.y = v1.y + 8;
                        this.PlayRoll[Roll_Inx].rectTransform.localPosition = v1;
                        if (show_Int[Roll_Inx] > 8)
                        {
                            Roll_Step[Roll_Inx] = 2;
                            show_Int[Roll_Inx] = 0;
                        }
                    }
                    break;

                case 2:
                    if (Count[Roll_Inx] < 1)
                    { Count[Roll_Inx] = Count[Roll_Inx] + 100.0f * this.amtToMove; }
                    else
                    {
                        Count[Roll_Inx] = Count[Roll_Inx] - 1;
                        var v2 = this.PlayRoll[Roll_Inx].rectTransform.localPosition;
                        v2.y = v2.y - 32;
                        this.PlayRoll[Roll_Inx].rectTransform.localPosition = v2;

                        // On passing -104 the strip snaps back to 0 and each symbol moves one slot
                        // along, with slot 0 taking the next strip position. From the wind-up
                        // height of 72, the first shift comes on the sixth tick (40, 8, -24, -56,
                        // -88, -120); later shifts come every fourth tick.
                        if (v2.y <= -104)
                        {
                            show_Int[Roll_Inx] = show_Int[Roll_Inx] + 1;
                            v2.y = 0;
                            this.PlayRoll[Roll_Inx].rectTransform.localPosition = v2;

                            for (int i = 4; i > 0; i--)
                            {
                                Roll_Pic[Roll_Inx, i] = Roll_Pic[Roll_Inx, i - 1];
                                Roll[Roll_Inx, i].GetComponent<Image>().sprite = Textures[Roll_Pic[Roll_Inx, i - 1]];
                            }
                            Roll_3[Roll_Inx] = Roll_3[Roll_Inx]+1;
                            if (Roll_3[Roll_Inx] == 20)
                            {
                                Roll_3[Roll_Inx] = 0;
                            }
                            Roll_Pic[Roll_Inx, 0] = Roll_PicNameA[Roll_Inx, Roll_3[Roll_Inx]];
                            Roll[Roll_Inx,0].GetComponent<Image>().sprite = Textures[Roll_Pic[Roll_Inx, 0]];
                        }
                        // Leaves the fast spin after 9, 15 or 21 shifts for reels 0, 1 and 2, or
                        // at once when StopRightNow is set. Roll_3 jumps to the target so that the
                        // landing shows the drawn result.
                        int int_add = 8 + show_Int_Add[Roll_Inx];
                        if (show_Int[Roll_Inx] > int_add  ||  StopRightNow == true)
                        {
                            Roll_Step[Roll_Inx] = 3;
                            show_Int[Roll_Inx] = 0;
                            Roll_3[Roll_Inx] = Roll_Result[Roll_Inx];
                        }
                    }
                    break;

                // Landing feeds strip position Roll_3 into slot 0 on each shift, then advances it.
                // After four shifts from target R, slots 3, 2 and 1 hold R, R+1 and R+2 (mod 20),
                // the rows CheckLineType reads.
                case 3:
                    if (Count[Roll_Inx] < 1)
                    { Count[Roll_Inx] = Count[Roll_Inx] + 1000.0f * this.amtToMove; }
                    else
                    {
                        Count[Roll_Inx] = Count[Roll_Inx] - 1;
                        var v3 = this.PlayRoll[Roll_Inx].rectTransform.localPosition;
                        v3.y = v3.y - 16;
                        this.PlayRoll[Roll_Inx].rectTransform.localPosition = v3;
                        if (v3.y <= -104)
                        {
                            show_Int[Roll_Inx] = show_Int[Roll_Inx] + 1;
                            v3.y = 0;
                            this.PlayRoll[Roll_Inx].rectTransform.localPosition = v3;

                            for (int i = 4; i > 0; i--)
                            {
                                Roll_Pic[Roll_Inx, i] = Roll_Pic[Roll_Inx, i - 1];
                                Roll[Roll_Inx, i].GetComponent<Image>().sprite = Textures[Roll_Pic[Roll_Inx, i - 1]];
                            }
                            Roll_Pic[Roll_Inx, 0] = Roll_PicNameA[Roll_Inx, Roll_3[Roll_Inx]];
                            Roll[Roll_Inx, 0].GetComponent<Image>().sprite = Textures[Roll_Pic[Roll_Inx,0]];
                            Roll_3[Roll_Inx] = Roll_3[Roll_Inx] + 1;
                            if (Roll_3[Roll_Inx] == 20)
                            {
                                Roll_3[Roll_Inx] = 0;
                            }
                        }
                        // The fourth shift ends the reel. When reel 2 finishes, scoring runs and
                        // control returns to Play_S31Roll.
                        if (show_Int[Roll_Inx] == 4)
                        {
                            Roll_Step[Roll_Inx] = 4;
                            PlaySound.clip = Resources.Load("S31Roll/Audio/Wheel_Stop", typeof(AudioClip)) as AudioClip;
                            PlaySound.loop = false;
                            PlaySound.Play();
                            if (Roll_Inx == 2)
                            {
                                CheckLineType();//查獎賞線
                                Play_S31Roll.ChangePlayFlow("Run_Roll_Stop");
                            }
                        }
                    }
                    break;

                case 4:
                    break;
            }
        }
    }

    public  int GetLinePic(int inx)
    {
        // Decodes reel*5+slot, e.g. 7 gives reel 1, slot 2.
        int a = inx / 5;
        int b = inx % 5;
        return Roll_Pic[a, b];
    }

    public void CheckLineType()
    {
        int a;
        for (a = 0; a < 3; a++)
        {
            IsLine[a] = 0;
            IsLineType[a] = 999;
            IsLineRate[a] = 0;
            ISLineScore[a] = 0;
        }

        // Counts how many reels from the left match the first reel's symbol on each line, stopping
        // at the first mismatch.
        for (a = 0; a < 3; a++)
        {
            int b = 0;      //idx位置
            int c = 1;      //符合幾個圖案
            int d = 1;      //數值設定
            int CompPic = GetLinePic(LineData[a, 0]);       //比較值
            for (b = c; b < 3; b++)
            {
                int thisPic = GetLinePic(LineData[a, b]);
                if (thisPic == CompPic)
                { d++; }
                else { break; }
            }

            // Symbol 0 pays for one, two or three from the left (types 0, 1, 2; rates 2, 5, 10).
            // Symbols 1-5 pay only for all three, with type = index + 2 (rates 15 to 500). Symbol
            // 6, and shorter runs of the other symbols, pay nothing.
            if (CompPic == 0 && d == 1)
            {
                IsLine[a] = d;
                IsLineType[a] = CompPic;
                IsLineRate[a] = S31_Data.WinRate[0];
                Debug.Log("Line"+a+" type=" + IsLineType[a] + " Rate:" + IsLineRate[a]);
            }
            else
            if (CompPic == 0 && d == 2)
            {
                IsLine[a] = d;
                IsLineType[a] = 1;
                IsLineRate[a] = S31_Data.WinRate[1];
                Debug.Log("Line" + a + " type=" + IsLineType[a] + " Rate:" + IsLineRate[a]);
            }
            else
            if (CompPic == 0 && d == 3)
            {
                IsLine[a] = d;
                IsLineType[a] = 2;
                IsLineRate[a] = S31_Data.WinRate[2];
                Debug.Log("Line" + a + " type=" + IsLineType[a] + " Rate:" + IsLineRate[a]);
            }
            else
            if (CompPic < 6 && d == 3)
            {
                IsLine[a] = d;
                IsLineType[a] = CompPic + 2;
                IsLineRate[a] = S31_Data.WinRate[IsLineType[a]];
                Debug.Log("Line" + a + " type=" + IsLineType[a] + " Rate:" + IsLineRate[a]);
            }
        }
        S31_Data.GameWinSCore = 0;
        for (a = 0; a < 3; a++)
        {
            // A line's score is its rate times the line bet, e.g. three of symbol 3 at line bet
            // 100 pay 50 * 100 = 5000. The round's win is the sum of the three lines.
            ISLineScore[a] = IsLineRate[a] * S31_Data.GameLineBet;
            S31_Data.GameWinSCore += ISLineScore[a];
        }
    }
//將洗好的牌 並存入結果矩陣 並 開始轉動
    public void GetRoll_Result()
    {
        // Roll_Result then refers to the stored array itself; Roll_Result[r] is reel r's target
        // position. Walking the shuffled 8000 triples in order yields each combination once per
        // 8000 spins.
        Roll_Result = (int[])RT[RT_inx];
        RT_inx += 1;
        if (RT_inx >= 8000)
        {
            RT_inx = 0;
        }
    }

    //開始顯示圖示
    public void Ini_Roll(int Roll_inx)
    {
        int a;
        // Slots 1-3 only; slots 0 and 4 are left as they are.
        for (a = 1; a < 4; a++)
        {
            Roll[Roll_inx,a].GetComponent<Image>().enabled = true;
        }
    }

    public int Get_RollPicNum( string _PicName )
    {
        // Linear search; a name not found in All_Symbol yields All_Symbol.Length, which is 7.
        int a;
        for ( a = 0; a < S31_Data.All_Symbol.Length; a++ )
        {
            if (S31_Data.All_Symbol[a] == _PicName ) { break; }
        }
        return a;
    }

    public void RandomRollSymbol()
    {
        int a = 0;

        for (a = 0; a < 20; a++ )
        {
            R1[a] = S31_Data.R1_Symbol[a];
            R2[a] = S31_Data.R2_Symbol[a];
            R3[a] = S31_Data.R3_Symbol[a];
        }
        //重新組合加強亂數
        for (a = 0; a < 20; a++)
        {
            int b = Random.Range(0, 20);
            string s = R1[a]; R1[a] = R1[b]; R1[b] = s;
            b = Random.Range(0, 20);
            s = R2[a]; R2[a] = R2[b]; R2[b] = s;
            b = Random.Range(0, 20);
            s = R3[a]; R3[a] = R3[b]; R3[b] = s;
        }
        for (a = 0; a < 20; a++)
        {
            Roll_PicNameA[0,a] = Get_RollPicNum(R1[a]);
            Roll_PicNameA[1, a] = Get_RollPicNum(R2[a]);
            Roll_PicNameA[2, a] = Get_RollPicNum(R3[a]);
        }
    }

    public void Get_RayTable()          //洗牌的魔法
    {
        int a, b;
        // Enumerates every triple of strip positions, 20 * 20 * 20 = 8000, then swaps each entry
        // with a random one in 0-7999.
        for (a = 0; a < 20; a++)
        {
            for (b = 0; b < 20; b++)
            {
                for (int c = 0; c < 20; c++)
                {
                    int[] d = new int[3];
                    d[0] = a; d[1] = b; d[2] = c;
                    RT.Add(d);
                }
            }
        }
        for (a = 0; a < 8000; a++)
        {
            b = Random.Range(0, 8000);
            int[] d = (int[])RT[b]; RT[b] = RT[a]; RT[a] = d;
        }
    }
}
