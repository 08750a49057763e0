/*
 * These xUnit tests drive the S31 reel game the way a player would. They open the scene, press
 * buttons by name, advance frames and wait on the S31Flow state, then check the reels, texts,
 * coins and saved credit. Tests also write S31_Data fields and PlayerPrefs directly before
 * pressing, so set-up values take effect on the next button press. The figure 4700 is the credit
 * left after the first spin at the default line bet of 100 on three lines, a total bet of 300.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class S31Tests : GameTest
{
    // The drawn result stands on the bottom visible row, the two symbols after it above, on screen too.
    static void AssertReelsShowTheDrawnResult(S31_Class reels)
    {
        for (int r = 0; r < 3; r++)
        {
            for (int row = 1; row <= 3; row++)
            {
                // Row 3 is the bottom row. With Roll_Result 7, row 3 reads strip index 7, row 2
                // reads 8 and row 1 reads 9. The modulo wraps the 20-symbol strip, so a result of
                // 19 shows 0 and 1 above it.
                int pic = reels.Roll_PicNameA[r, (reels.Roll_Result[r] + 3 - row) % 20];
                Assert.Equal(pic, reels.Roll_Pic[r, row]);
                // The on-screen Image sprite name must match the symbol table entry, so both the
                // data and what is drawn are checked.
                Assert.Equal(S31_Data.All_Symbol[pic], Find("PlayRoll0" + (r + 1) + "/Roll_" + row).GetComponent<Image>().sprite.name);
            }
        }
    }

    [Fact]
    public void SpinTakesThreeLineBetsAndCountsTheScoredLinesIn()
    {
        S31_Class reels = OpenS31().Cs_S31Class;
        Press("Fun_BTN_Spin");
        // One frame lets the spin take the 300 total bet before the credit text is read.
        Frames(1);
        Assert.Equal("4700", Text("TM_Credit"));
        Until(() => S31Flow == "Wait_Play");
        AssertReelsShowTheDrawnResult(reels);
        // The win is the sum of the per-line scores, and it must agree with the stored win, the
        // win text, the coin count and the saved credit.
        int win = reels.ISLineScore.Sum();
        Assert.Equal(win, S31_Data.GameWinSCore);
        Assert.Equal(win.ToString(), Text("TM_Win"));
        Assert.Equal(4700 + win, S31_Data.GameNowCoins);
        Assert.Equal(4700 + win, PlayerPrefs.GetInt("MyMaLiMa_Credit"));
    }

    [Fact]
    public void SpinWithTooFewCoinsSaysSo()
    {
        OpenS31();
        // 200 is below the 300 total bet, so Spin must refuse and leave the coins untouched.
        S31_Data.GameNowCoins = 200;
        Press("Fun_BTN_Spin");
        Frames(1);
        Assert.Equal("Wait_Play", S31Flow);
        Assert.Equal(200, S31_Data.GameNowCoins);
        Assert.Equal("Sorry!Coins Not Enough!", Text("TM_WinScore"));
    }

    [Fact]
    public void StopStopsTheReelsAtOnceOnTheDrawnResult()
    {
        S31_Class reels = OpenS31().Cs_S31Class;
        Press("Fun_BTN_Spin");
        Frames(1);
        Press("Fun_BTN_Stop");
        Assert.Contains("Fun_BTN_Stop(off)", Host.Show());
        Until(() => S31Flow != "Run_Roll_Ing", 60);
        AssertReelsShowTheDrawnResult(reels);
    }

    [Fact]
    public void BetPlusAndMinusMoveTheLineBetFrom100To1000()
    {
        OpenS31();
        // Twelve presses are more than the nine steps from 100 to 1000, which shows the line bet
        // stops at 1000; the total bet is always three times the line bet.
        for (int i = 0; i < 12; i++) Press("Fun_BTN_Add");
        Assert.Equal("1000", Text("TM_BetOne"));
        Assert.Equal("3000", Text("TM_TotalBet"));
        Press("Fun_BTN_Sub");
        Assert.Equal("900", Text("TM_BetOne"));
        Assert.Equal("2700", Text("TM_TotalBet"));
        for (int i = 0; i < 12; i++) Press("Fun_BTN_Sub");
        Assert.Equal("100", Text("TM_BetOne"));
        Assert.Equal("300", Text("TM_TotalBet"));
    }

    [Fact]
    public void AutoSpinsUntilTurnedOffOrTheCoinsRunOut()
    {
        Play_S31Roll play = OpenS31();
        Press("Fun_BTN_AutoSpin");
        Assert.Contains("Fun_BTN_AutoSpinOff", Host.Show());
        Until(() => play.Ads_cnt == 47, 1000);
        Press("Fun_BTN_AutoSpinOff");
        Until(() => S31Flow == "Wait_Play");
        int coins = S31_Data.GameNowCoins;
        // Waiting 300 idle frames with the coins unchanged shows that auto spin really stopped.
        Frames(300);
        Assert.Equal("Wait_Play", S31Flow);
        Assert.Equal(coins, S31_Data.GameNowCoins);
        Press("Fun_BTN_AutoSpin");
        // Dropping the coins below the total bet while auto spin runs must switch it off without
        // spending anything.
        S31_Data.GameNowCoins = 200;
        Until(() => !play.Roll_AutoPlay, 200);
        Assert.Equal(200, S31_Data.GameNowCoins);
        Press("Fun_BTN_AutoSpin");
        Assert.False(play.Roll_AutoPlay);
        Assert.Equal("Sorry!Coins Not Enough!", Text("TM_WinScore"));
    }

    [Fact]
    public void SoundButtonToggles()
    {
        Play_S31Roll play = OpenS31();
        Press("Fun_SoundSet");
        Assert.True(AudioListener.pause);
        Assert.Equal("Sound_Off", play.BTN_SoundOff.image.sprite.name);
        Press("Fun_SoundSet");
        Assert.False(AudioListener.pause);
        Assert.Equal("Sound_On", play.BTN_SoundOff.image.sprite.name);
    }

    [Fact]
    public void FiftySpinsGive5000AndTheTipsGoShowsTheAdThenPlayGoesOn()
    {
        OpenMenu();
        PlayerPrefs.SetInt("Ads_cnt", 1);
        Press("BTN_PlayS31");
        Frames(2);
        Press("Fun_BTN_Spin");
        Until(() => S31Flow == "PA_Ads_cnt");
        Assert.Equal(4700 + S31_Data.GameWinSCore + 5000, S31_Data.GameNowCoins);
        Assert.Contains("Spin 50", Text("TM_Text"));
        Assert.Equal("GO", Text("TM_TextOK"));
        TipsOkShowsTheAd(() => S31Flow == "Wait_Play");
        Press("Fun_BTN_Spin");
        Frames(1);
        Assert.Equal("Run_Roll_Ing", S31Flow);
    }

    [Fact]
    public void ExitWhileIdleReturnsToTheStartSceneAndDuringASpinSaysItCannot()
    {
        OpenS31();
        Press("Fun_BTN_Spin");
        Frames(1);
        // Exit is refused while the reels run: the S31 object stays and a message is shown.
        Press("Fun_Btn_GameExit");
        Frames(1);
        Assert.NotNull(Find("S31"));
        Assert.Contains("無法離開", Text("TM_Text"));
        Until(() => S31Flow == "Wait_Play");
        int coins = S31_Data.GameNowCoins;
        Press("Fun_Btn_GameExit");
        Frames(1);
        Assert.Null(Find("S31"));
        Assert.NotNull(Find("Loading"));
        // Exactly one GsMain must remain after returning, so a second copy is not created.
        Assert.Single(Engine.Objects, g => g.name == "GsMain");
        Assert.Equal(coins, PlayerPrefs.GetInt("MyMaLiMa_Credit"));
        // Back in S31 after a spin, the reels wait for Spin.
        OpenS31();
        Frames(300);
        Assert.Equal("Wait_Play", S31Flow);
        Assert.Equal(coins, S31_Data.GameNowCoins);
    }
}
