/*
 * Checks the game rules straight through the MaLiData statics: win scores by light, once more
 * lights, the train of five, the Big/Small compare, the drawn lights, the jackpot share, the
 * credit check, S31 line scores, and the once more round on screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
    /// <summary>
    /// One bet per symbol slot; the rule tests pass these instead of bets from the screen.
    /// </summary>
    static readonly int[] Bets = { 10, 20, 30, 40, 50, 60, 70, 80 };

    [Theory]
    [InlineData(2, 0, 2)]      // a plain light pays x2
    [InlineData(1, 0, 5)]      // a lucky light of type 1 pays x5
    [InlineData(9, 1, 15)]     // types 2 to 4 pay Rate1
    [InlineData(4, 4, 40)]     // types 5 to 7 pay Rate2
    [InlineData(0, 7, 500)]    // the lucky type 8 pays x500
    [InlineData(23, 7, 100)]   // the plain type 8 pays x100
    public void WinScoreByLightTypeAndKind(int light, int bet, int rate)
    {
        MaLiData.R_LightNum = light;
        MaLiData.R_Rate1 = 1;
        MaLiData.R_Rate2 = 2;
        // GetWinScore returns the once more count, 0 for a paying light.
        Assert.Equal(0, MaLiData.GetWinScore(Bets));
        // The score is bet × rate, e.g. light 0 on slot 7 gives 80 × 500 = 40000.
        Assert.Equal(Bets[bet] * rate, MaLiData.R_WinScore);
    }

    [Theory]
    [InlineData(6, 2)]
    [InlineData(18, 1)]
    public void OnceMoreLightsPayNothingAndGiveAnotherRound(int light, int onceMore)
    {
        MaLiData.R_LightNum = light;
        // Lights 6 and 18 give 2 and 1 more rounds and add no score.
        Assert.Equal(onceMore, MaLiData.GetWinScore(Bets));
        Assert.Equal(0, MaLiData.R_WinScore);
    }

    [Fact]
    public void TrainPaysItsFiveLightsAndGivesNoOnceMoreAfterTheFirst()
    {
        MaLiData.IsTrainLight = true;
        MaLiData.R_LightNum = 7;
        MaLiData.R_LightNum5 = new[] { 7, 6, 5, 4, 3 };
        MaLiData.R_Rate1 = 1;
        MaLiData.R_Rate2 = 2;
        Assert.Equal(0, MaLiData.GetWinScore(Bets));
        // Five lights pay 50 + 100 + 2000 + 450 = 2600, and the count returned stays 0.
        Assert.Equal(10 * 5 + 50 * 2 + 50 * 40 + 30 * 15, MaLiData.R_WinScore);
    }

    [Fact]
    public void CompareWinDoublesLossClearsAndTheNumberFollowsTheChoice()
    {
        Random.InitState(3);
        bool won = false, lost = false;
        for (int i = 0; i < 20; i++)
        {
            // 1 is Big and 2 is Small, taken in turn.
            int bigSmall = 1 + i % 2;
            MaLiData.AllWinScore = 100;
            MaLiData.GetSoloCompare(bigSmall);
            bool win = MaLiData.AllWinScore == 200;
            Assert.True(win || MaLiData.AllWinScore == 0);
            // A number of 5 or more wins for Big and below 5 wins for Small.
            Assert.Equal(win == (bigSmall == 1), MaLiData.Compare_Num >= 5);
            won |= win;
            lost |= !win;
        }
        // With seed 3, twenty tries give both a win and a loss.
        Assert.True(won && lost);
    }

    [Fact]
    public void TrainLightIsFiveInARowAndItsCountIsSaved()
    {
        Random.InitState(1);
        MaLiData.TrainLight_Cnt = 0;
        int light = MaLiData.Get_OpenData();
        Assert.True(MaLiData.IsTrainLight);
        // Five lights counting down from the drawn one and wrapping past 0, e.g. light 2 gives 2,
        // 1, 0, 23, 22.
        Assert.Equal(Enumerable.Range(0, 5).Select(i => (light - i + 24) % 24), MaLiData.R_LightNum5);
        // A count of 0 triggers the train and resets the count to somewhere from 25 to 59, which
        // is saved.
        Assert.InRange(MaLiData.TrainLight_Cnt, 25, 59);
        Assert.Equal(MaLiData.TrainLight_Cnt, PlayerPrefs.GetInt("TrainLight_Cnt"));
        MaLiData.TrainLight_Cnt = 10;
        MaLiData.Get_OpenData();
        Assert.False(MaLiData.IsTrainLight);
        // Otherwise the count falls by one, 10 to 9, and is saved.
        Assert.Equal(9, PlayerPrefs.GetInt("TrainLight_Cnt"));
    }

    [Theory]
    [InlineData(48, 12)]   // a second roll of 90 draws the 7/7 light
    [InlineData(31, 16)]   // 91 draws the 6/6 light
    [InlineData(164, 4)]   // 93 draws the 5/5 light
    public void TopBarRollsDrawTheSpecialLights(int seed, int light)
    {
        Random.InitState(seed);
        MaLiData.TrainLight_Cnt = 10;
        Assert.Equal(light, MaLiData.Get_OpenData());
    }

    [Theory]
    [InlineData(747, 6, 360 * 30 + 50000 / 2)]
    [InlineData(2843, 7, 360 * 50 + 100000 / 2)]
    [InlineData(51405, 8, 360 * 100 + 200000 / 2)]
    public void BarJackpotTypesAddTheirShareOfTheJackpot(int seed, int type, int score)
    {
        // Loads the jackpot data before the seeded draw.
        MaLiData.Get_MaLiSolo_SData();
        Random.InitState(seed);
        MaLiData.Get_SoloJackPot_Result(360);
        Assert.Equal(type, MaLiData.Win_Type);
        Assert.Equal(new[] { type, type, type }, MaLiData.Bet_Roll);
        // Bet 360 × the type's rate plus half the jackpot, e.g. 360 × 30 + 25000 = 35800.
        Assert.Equal(score, MaLiData.Win_Score);
    }

    [Fact]
    public void GameResultRefusesABetOverTheCreditsAndPlaysAOnceMoreFree()
    {
        MaLiData.Ma_Credit = 100;
        // 100 credits cannot cover a 720 bet, so the round is refused and R_Start_Ok stays 0.
        Assert.False(MaLiData.GetSoloGameResult(720, false));
        Assert.Equal(0, MaLiData.R_Start_Ok);
        MaLiData.R_OnceMore = 1;
        // A pending once more plays the round despite the credits and uses the once more up.
        Assert.True(MaLiData.GetSoloGameResult(720, true));
        Assert.Equal(0, MaLiData.R_OnceMore);
        Assert.Equal(1, MaLiData.R_Start_Ok);
    }

    [Theory]
    [InlineData(new[] { 0, 3, 4 }, 0, 2)]     // a cherry on the first reel
    [InlineData(new[] { 0, 0, 4 }, 1, 5)]     // two cherries
    [InlineData(new[] { 0, 0, 0 }, 2, 10)]    // three cherries
    [InlineData(new[] { 1, 1, 1 }, 3, 15)]    // three of a kind by WinRate
    [InlineData(new[] { 5, 5, 5 }, 7, 500)]
    [InlineData(new[] { 1, 1, 2 }, 999, 0)]   // a broken line
    public void S31LineScores(int[] middle, int type, int rate)
    {
        Engine.LoadLevel("S31_Play_UI");
        Frames(1);
        S31_Class reels = Find("S31").GetComponent<S31_Class>();
        int[][] rows = { new[] { 6, 2, 3 }, middle, new[] { 4, 3, 2 } };
        for (int r = 0; r < 3; r++)
        {
            for (int row = 1; row <= 3; row++) reels.Roll_Pic[r, row] = rows[row - 1][r];
        }
        reels.CheckLineType();
        Assert.Equal(type, reels.IsLineType[0]);
        Assert.Equal(new[] { rate, 0, 0 }, reels.IsLineRate);
        // The win is the rate × 100, e.g. 15 × 100 = 1500.
        Assert.Equal(rate * 100, S31_Data.GameWinSCore);
    }

    [Theory]
    [InlineData(1, 0)]
    [InlineData(2, 4)]
    public void OnceMoreClearsHalfTheBetsAndTheNextRoundIsFree(int onceMore, int firstCleared)
    {
        PlayMaLiGame game = OpenMaLi();
        Press("BTN_BetAll");
        MaLiData.R_OnceMore = onceMore;
        // One once more clears slots 0 to 3, two clear slots 4 to 7, and cleared slots show an
        // empty text.
        game.CheckIsOnceMore();
        Press("BTN_BetAll");
        for (int i = 0; i < 8; i++)
        {
            bool cleared = i >= firstCleared && i < firstCleared + 4;
            Assert.Equal(cleared ? "" : "9", Text("Txt_Bet[" + i + "]"));
        }
        Until(() => MaLiFlow == "PA_RunLight", 100);
        // The free round leaves 5000 credits, while the total shows the four remaining bets: 4 × 9
        // × 10 = 360.
        Assert.Equal(5000, MaLiData.MyMaLiMa.Credit);
        Assert.Equal("360", Text("Txt_TotalBet"));
        Assert.Equal(0, MaLiData.R_OnceMore);
    }
}
