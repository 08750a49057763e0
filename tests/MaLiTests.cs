/*
 * Plays the MaLi screen through its buttons and the message tip's 3D buttons, and checks bets,
 * credits, the running light, the Big/Small compare, collecting, auto play, the ad counter,
 * exiting and sound.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MaLiTests : GameTest
{
    [Fact]
    public void SymbolBetStepsTo9AndWrapsBetAllFillsAndClears()
    {
        OpenMaLi();
        for (int i = 1; i <= 9; i++)
        {
            Press("BTN_Bet_2");
            Assert.Equal(i.ToString(), Text("Txt_Bet[2]"));
        }
        // Each bet step counts 10 toward the total: 9 steps give 90, and BetAll's 8 × 9 steps
        // later give 720.
        Assert.Equal("90", Text("Txt_TotalBet"));
        // A tenth press wraps the bet back to 0.
        Press("BTN_Bet_2");
        Assert.Equal("0", Text("Txt_Bet[2]"));
        Assert.Equal("0", Text("Txt_TotalBet"));
        Press("BTN_BetAll");
        Assert.All(Enumerable.Range(0, 8), i => Assert.Equal("9", Text("Txt_Bet[" + i + "]")));
        Assert.Equal("720", Text("Txt_TotalBet"));
        Press("BTN_BetAll");
        Assert.All(Enumerable.Range(0, 8), i => Assert.Equal("0", Text("Txt_Bet[" + i + "]")));
        Assert.Equal("0", Text("Txt_TotalBet"));
    }

    [Fact]
    public void StartTakesTheBetAndTheLightStopsOnTheDrawnWin()
    {
        OpenMaLi();
        // Start with no bet placed leaves the flow in PA_Play.
        Press("BTN_Start");
        Frames(2);
        Assert.Equal("PA_Play", MaLiFlow);
        Press("BTN_BetAll");
        Press("BTN_Start");
        // The 720 bet leaves the hands at once: 5000 − 720 = 4280.
        Assert.Equal("4280", Text("Txt_Credit"));
        Until(() => MaLiFlow != "PA_RunLight");
        Assert.True(Find("Roll_Light[" + MaLiData.R_LightNum + "]").GetComponent<Image>().enabled);
        Assert.Contains("lit: Roll_Light[" + MaLiData.R_LightNum + "]", Host.Show());
        // The shown win adds the light's score to the drawn Win_Score.
        Assert.Equal((MaLiData.R_WinScore + MaLiData.Win_Score).ToString(), Text("Txt_WinScore"));
    }

    [Fact]
    public void BetOverTheCreditsBringsTheFreeChipOffer()
    {
        OpenMaLi();
        Press("BTN_BetAll");
        // 700 credits cannot cover the 720 bet.
        MaLiData.MyMaLiMa.Credit = 700;
        Engine.AdsReady = false;
        Press("BTN_Start");
        // With no ad ready the refusal opens no tip, so TM_Text cannot be found.
        Assert.Null(Find("TM_Text"));
        Engine.AdsReady = true;
        Press("BTN_Start");
        // With an ad ready Start still takes nothing; play goes back to PA_Play and the tip offers
        // the ad.
        Assert.Equal(700, MaLiData.MyMaLiMa.Credit);
        Assert.Equal("PA_Play", MaLiFlow);
        Assert.Contains("Look Ad Video", Text("TM_Text"));
    }

    [Fact]
    public void BigSmallWinDoublesAndLossClears()
    {
        // The fixed seed makes the draws the same on every run.
        UnityEngine.Random.InitState(1);
        OpenMaLi();
        PlayUntilWin();
        int wins = 0;
        while (MaLiFlow != "PA_Play")
        {
            int before = MaLiData.AllWinScore;
            // Big after an even number of wins and Small after an odd number, so both choices get
            // pressed.
            Press(wins % 2 == 0 ? "BTN_Big" : "BTN_Small");
            Until(() => MaLiFlow == "PA_Compare_OK1" || MaLiFlow == "PA_Play");
            // A win doubles the score, e.g. 300 to 600; a loss clears it to 0 and play goes back
            // to PA_Play.
            int after = MaLiFlow == "PA_Play" ? 0 : 2 * before;
            Assert.Equal(after, MaLiData.AllWinScore);
            Assert.Equal(after.ToString(), Text("Txt_WinScore"));
            if (after > 0)
            {
                wins++;
                Until(() => MaLiFlow == "PA_Compare");
            }
        }
        Assert.True(wins > 0);
    }

    [Fact]
    public void CollectCountsTheWinIntoTheCredits()
    {
        OpenMaLi();
        PlayUntilWin();
        // Collecting adds the whole win to the credits, e.g. 4280 + 300 = 4580.
        int credits = MaLiData.MyMaLiMa.Credit + MaLiData.AllWinScore;
        Press("BTN_WinScore");
        Until(() => MaLiFlow == "PA_Play");
        Assert.Equal(credits, MaLiData.MyMaLiMa.Credit);
        Assert.Equal(credits.ToString(), Text("Txt_Credit"));
        Assert.Equal("0", Text("Txt_WinScore"));
    }

    [Fact]
    public void AutoPlaysRoundsUntilTheCreditsCannotCoverTheBet()
    {
        PlayMaLiGame game = OpenMaLi();
        Press("BTN_AutoPlay");
        // Auto play with no bet does not start.
        Assert.False(game.IsAutoPlay);
        Press("BTN_BetAll");
        Press("BTN_AutoPlay");
        Assert.Contains("BTN_AutoPlay[Auto_Stop]", Host.Show());
        int adsCount = game.Ads_cnt;
        // The ad count falling by two shows that auto play went on by itself for a while.
        Until(() => game.Ads_cnt == adsCount - 2, 5000);
        Until(() => MaLiFlow == "AutoPlayDelay");
        // Lowered to 100 while auto play waits, so its next round cannot cover the 720 bet.
        MaLiData.MyMaLiMa.Credit = 100;
        Until(() => !game.IsAutoPlay, 200);
        // Auto play has stopped without taking a bet, and the button shows Auto again.
        Assert.Contains("BTN_AutoPlay[Auto] ", Host.Show());
        Assert.Equal(100, MaLiData.MyMaLiMa.Credit);
        Assert.Contains("Look Ad Video", Text("TM_Text"));
    }

    [Fact]
    public void AdCountRunningOutGives1000AndTheTipsOkShowsTheAd()
    {
        OpenMenu();
        // Set before the game opens, so opening it uses up the last count.
        PlayerPrefs.SetInt("Ads_cnt", 1);
        Press("BTN_PlayMaLi");
        Frames(1);
        // An ad count running out adds 1000 to the 5000 start and saves the result.
        Assert.Equal(6000, MaLiData.MyMaLiMa.Credit);
        Assert.Equal(6000, PlayerPrefs.GetInt("MyMaLiMa_Credit"));
        Assert.Contains("Play 25", Text("TM_Text"));
        Assert.Equal("Ads: 0", Text("Txt_AdsCnt"));
        TipsOkShowsTheAd(() => MaLiFlow == "PA_Play");
        Assert.Null(Find("WaitUI"));
        // After the ad the counter starts again at 25, and the next Start begins a round at once.
        Assert.Equal("Ads: 25", Text("Txt_AdsCnt"));
        Press("BTN_BetAll");
        Press("BTN_Start");
        Assert.Equal("PA_RunLight", MaLiFlow);
    }

    [Fact]
    public void AdCountWithNoVideoReadyShowsTheInterstitial()
    {
        OpenMenu();
        PlayerPrefs.SetInt("Ads_cnt", 1);
        Press("BTN_PlayMaLi");
        Frames(1);
        Engine.AdsReady = false;
        // With no video ready, OK falls back to the interstitial, which turns the "Yes" flag into
        // "Show".
        AdmobInfo.IsAdInterstitial = "Yes";
        Click("AllMessage_OK");
        Until(() => MaLiFlow == "PA_Play", 200);
        Assert.Equal("Show", AdmobInfo.IsAdInterstitial);
    }

    [Fact]
    public void ExitGoesBackToTheMenuByTheLoadingScreenKeepingTheCredits()
    {
        OpenMaLi();
        PlayUntilWin();
        Press("BTN_Big");
        // A Big win waits in PA_Compare and is collected first, so the credits compared below are
        // settled ones.
        Until(() => MaLiFlow == "PA_Compare" || MaLiFlow == "PA_Play");
        if (MaLiFlow == "PA_Compare") Press("BTN_WinScore");
        Until(() => MaLiFlow == "PA_Play");
        int credits = MaLiData.MyMaLiMa.Credit;
        Press("BTN_GameExit");
        Frames(1);
        // Exit removes the game screen and goes back through the Loading screen.
        Assert.Null(Find("PlayMaLi_UI"));
        Assert.NotNull(Find("Loading"));
        OpenMenu();
        Assert.Equal(credits, MaLiData.MyMaLiMa.Credit);
    }

    [Fact]
    public void SoundButtonToggles()
    {
        PlayMaLiGame game = OpenMaLi();
        Press("BTN_SetSound");
        Assert.Equal("Sound_Off", game.MyBtn_SetSound.image.sprite.name);
        // Sound off mutes the bet sound and the light's music.
        Assert.Equal(0, game.Sound_Bet.volume);
        Assert.Equal(0, game.GetComponent<Ani_MaLiOpen>().Sound_Music.volume);
        Press("BTN_SetSound");
        Assert.Equal("Sound_On", game.MyBtn_SetSound.image.sprite.name);
        Assert.Equal(1, game.Sound_Bet.volume);
    }
}
