/*
 * Checks the loading screen and the game menu: the credits it loads, the two games it opens, the
 * store link, the free chip ad, quitting, and closing the message tip.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// A saved 8000 is kept, while a saved 500 and no saved value both end as 5000 and are saved
    /// back.
    /// </summary>
    [Theory]
    [InlineData(8000, 8000)]
    [InlineData(500, 5000)]
    [InlineData(null, 5000)]
    public void LoadingBlinksThenMenuOpensWithTheSavedCredits(int? saved, int credits)
    {
        if (saved.HasValue) PlayerPrefs.SetInt("MyMaLiMa_Credit", saved.Value);
        // The loading text blinks: hidden first, then shown again, before the menu opens.
        Until(() => Host.Show().Contains("TM_Loading: (hidden)"), 60);
        Until(() => Host.Show().Contains("TM_Loading: Loading..."), 60);
        OpenMenu();
        Assert.Null(Find("Loading"));
        Assert.Equal(credits, MaLiData.MyMaLiMa.Credit);
        Assert.Equal(credits, PlayerPrefs.GetInt("MyMaLiMa_Credit"));
    }

    [Fact]
    public void MenuOpensMaLi()
    {
        OpenMaLi();
        Assert.Null(Find("GameMenu"));
        Assert.Equal("5000", Text("Txt_Credit"));
    }

    [Fact]
    public void MenuOpensS31KeepingGsMain()
    {
        OpenS31();
        Assert.Null(Find("GameMenu"));
        // S31 replaces the menu but keeps GsMain from the start scene.
        Assert.NotNull(Find("GsMain"));
        Assert.Equal("5000", Text("TM_Credit"));
    }

    [Fact]
    public void StoreButtonOpensItsStorePage()
    {
        OpenMenu();
        string output = Output(() => Press("BTN_PlayBJ21"));
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.MimeNix.BJ21", output);
    }

    [Fact]
    public void FreeChipsAdAddsAndSaves3000()
    {
        OpenMenu();
        Press("BTN_FreeChip");
        Assert.Contains("Look Ad Video", Text("TM_Text"));
        // The GO button shows the rewarded ad, whose finish adds 3000: 5000 + 3000 = 8000, saved
        // at once.
        string output = Output(() => Click("AllMessage_GO"));
        Frames(1);
        Assert.Contains("Ad shown: rewardedVideo", output);
        Assert.Equal(8000, MaLiData.MyMaLiMa.Credit);
        Assert.Equal(8000, PlayerPrefs.GetInt("MyMaLiMa_Credit"));
        Assert.Contains("+ 3000", Text("TM_Text"));
    }

    [Fact]
    public void FreeChipsWithNoAdSaysSo()
    {
        OpenMenu();
        Engine.AdsReady = false;
        Press("BTN_FreeChip");
        Assert.Contains("No Ad Video", Text("TM_Text"));
        // With no ad ready the tip has no GO button to click.
        Assert.Null(Find("AllMessage_GO"));
        Assert.Equal(5000, MaLiData.MyMaLiMa.Credit);
    }

    [Fact]
    public void ExitQuits()
    {
        OpenMenu();
        Press("BTN_Exit");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void TipClosesByOkNoAndCloseButton()
    {
        OpenMenu();
        GameObject tip = Find("GameMenu").GetComponent<Ani_GameMenu>().Tip;
        // No ad makes a tip with OK; with an ad ready the tip has NO and the close button, and
        // none of these grants chips.
        Engine.AdsReady = false;
        Press("BTN_FreeChip");
        Click("AllMessage_OK");
        Assert.False(tip.activeSelf);
        Engine.AdsReady = true;
        Press("BTN_FreeChip");
        Click("AllMessage_NO");
        Assert.False(tip.activeSelf);
        Press("BTN_FreeChip");
        Click("AllMessageCloseBTN");
        Assert.False(tip.activeSelf);
        Frames(2);
        Assert.Equal(5000, MaLiData.MyMaLiMa.Credit);
    }
}
