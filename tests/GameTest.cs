/*
 * Base for the game's xUnit tests: the constructor resets the program and loads the start scene,
 * and the helpers drive the host by frames, button presses and clicks. Static fields are read
 * once, on the first construction, and written back before every test. Arrays are cloned on both
 * the read and the write, so a test that writes into an array never changes the saved copy. Tests
 * run one at a time because all of them share these statics and the engine.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the program afresh: the game's statics as they were at load, an empty stand-in
// with no prefs, and the start scene from the example's layouts.
public abstract class GameTest
{
    static (FieldInfo Field, object Value)[] statics;

    protected GameTest()
    {
        // Keeps only fields that are neither const nor readonly, the ones the game can reassign
        // while it runs.
        statics ??= typeof(PlayMaLiGame).Assembly.GetTypes()
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, Copy(f.GetValue(null)))).ToArray();
        foreach ((FieldInfo field, object value) in statics) field.SetValue(null, Copy(value));
        // Fixes the UI culture so the stub's systemLanguage gives English whatever the machine's
        // culture is.
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
        Engine.Reset();
        // Layouts are registered after the reset and before the load, which looks up the start
        // scene by name.
        Layouts.Register();
        Engine.LoadLevel("MaLi_Play_UI");
    }

    /// <summary>
    /// Only arrays are copied, and only shallowly; any other object is shared as it is.
    /// </summary>
    static object Copy(object value) => value is System.Array array ? array.Clone() : value;

    protected static string MaLiFlow => PlayMaLiGame.PlayFlow_A;
    protected static string S31Flow => Play_S31Roll.PlayFlow_A;

    protected static void Frames(int n) => Host.Run("wait " + n);

    protected static void Until(Func<bool> condition, int frames = 3000)
    {
        // Steps one frame at a time and stops as soon as the condition holds; the assertion checks
        // it once more, so a limit of 0 frames tests the state as it is now.
        for (int i = 0; i < frames && !condition(); i++) Engine.Frame();
        Assert.True(condition(), "not reached in " + frames + " frames");
    }

    protected static void Press(string button) => Assert.True(Host.Press(button), "no button to press: " + button);

    protected static void Click(string target) => Assert.True(Host.Click(target), "nothing to click: " + target);

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static string Text(string name)
    {
        GameObject g = Find(name);
        // Tries a uGUI Text first and falls back to a TextMesh, the kind the message tip uses.
        return g.GetComponent<Text>()?.text ?? g.GetComponent<TextMesh>().text;
    }

    protected static string Output(Action action)
    {
        TextWriter stdout = Console.Out;
        StringWriter output = new StringWriter();
        // Catches what the stubs print, such as "Ad shown:" or "OpenURL", and restores stdout even
        // when an assertion inside fails.
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(stdout);
        }
        return output.ToString();
    }

    // The ad reward tip's OK: the wait screen, then the video ad, then play goes on.
    protected static void TipsOkShowsTheAd(Func<bool> playGoesOn)
    {
        string output = Output(() =>
        {
            Click("AllMessage_OK");
            Frames(1);
            // One frame after OK the wait screen is up, before the ad has been shown.
            Assert.NotNull(Find("WaitUI"));
            Until(playGoesOn, 200);
        });
        Assert.Contains("Ad shown: video", output);
    }

    protected static void OpenMenu()
    {
        Until(() => Find("GameMenu") != null, 400);
        Frames(1);
    }

    protected static PlayMaLiGame OpenMaLi()
    {
        OpenMenu();
        Press("BTN_PlayMaLi");
        Frames(1);
        return Find("PlayMaLi_UI").GetComponent<PlayMaLiGame>();
    }

    protected static Play_S31Roll OpenS31()
    {
        OpenMenu();
        Press("BTN_PlayS31");
        Frames(2);
        return Find("S31").GetComponent<Play_S31Roll>();
    }

    // Bets on every symbol and plays rounds until one wins and waits for Big, Small or Collect.
    protected static void PlayUntilWin()
    {
        Press("BTN_BetAll");
        // Each round waits for PA_Play, starts, and ends either in PA_Compare (a win, which ends
        // the loop) or back in PA_Play (a loss); after 20 losing rounds the test fails.
        for (int round = 0; MaLiFlow != "PA_Compare"; round++)
        {
            Assert.True(round < 20, "no win in 20 rounds");
            Until(() => MaLiFlow == "PA_Play");
            Press("BTN_Start");
            Until(() => MaLiFlow == "PA_Compare" || MaLiFlow == "PA_Play");
        }
    }
}
