// The example's start: Unity's part as host. It loads the start scene, then reads commands, one a line,
// from standard input: wait N, press NAME, click NAME, show.
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static void Main()
    {
        // The loop stops at the end of input or once the engine reports a quit, so commands after
        // a quit are never read.
        Layouts.Register();
        Engine.UsePrefsFile("PlayerPrefs.txt");
        Engine.LoadLevel("MaLi_Play_UI");
        string line;
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Run(string line)
    {
        // Splitting into at most two parts keeps the whole rest of the line as the argument, so
        // "press Play Button" looks for an object named "Play Button".
        string[] words = line.Trim().Split(' ', 2);
        int n = 0;
        switch (words[0])
        {
            case "":
                break;
            // A wait whose count is missing or not a number fails this guard and falls through to
            // the default branch, which reports it as not a command.
            case "wait" when words.Length > 1 && int.TryParse(words[1], out n):
                // Each step is one engine frame, and the count stops early if a frame makes the
                // game quit.
                for (; n > 0 && !Engine.HasQuit; n--) Engine.Frame();
                break;
            case "press" when words.Length > 1:
                if (!Press(words[1])) Console.WriteLine("no button to press: " + words[1]);
                break;
            case "click" when words.Length > 1:
                if (!Click(words[1])) Console.WriteLine("nothing to click: " + words[1]);
                break;
            case "show":
                Console.Write(Show());
                break;
            default:
                Console.WriteLine("not a command: " + line);
                break;
        }
    }

    // As a touch would: only an active, interactable button.
    public static bool Press(string name)
    {
        Button button = Named<Button>(name);
        return button != null && button.Press();
    }

    // The mouse goes down on the object on one frame and up on the next.
    public static bool Click(string name)
    {
        Collider target = Named<Collider>(name);
        if (target == null) return false;
        Rect r = target.screenRect;
        // The press and the release come on two separate frames, so a click always costs two
        // frames of game time.
        foreach (bool held in new[] { true, false })
        {
            // Aims at the centre of the object's screen rectangle: x 10 and width 20 give 20.
            Engine.SetMouse(r.x + r.width / 2, r.y + r.height / 2, held);
            Engine.Frame();
        }
        return true;
    }

    // The screen: texts by name, the buttons, the lit lights and the visible rows of the S31 reels.
    public static string Show()
    {
        StringBuilder screen = new StringBuilder();
        GameObject[] live = Live().ToArray();
        foreach (GameObject g in live)
        {
            TextMesh mesh = g.GetComponent<TextMesh>();
            Text text = g.GetComponent<Text>();
            // A text mesh whose renderer is switched off is still listed, but as hidden, so the
            // line for its name stays in the same place.
            if (mesh != null) screen.AppendLine(g.name + ": " + (g.GetComponent<Renderer>().enabled ? Flat(mesh.text) : "(hidden)"));
            // A Text whose parent carries a Button is a button's label and is left out here.
            if (text != null && g.transform.parent?.gameObject.GetComponent<Button>() == null) screen.AppendLine(g.name + ": " + Flat(text.text));
        }
        screen.AppendLine("buttons: " + string.Join(" ", live.Select(g => g.GetComponent<Button>()).Where(b => b != null)
            .Select(b => b.gameObject.name + (b.interactable ? "" : "(off)") + (b.image?.sprite != null ? "[" + b.image.sprite.name + "]" : ""))));
        string[] lit = live.Where(g => g.name.Contains("Light") || g.name.StartsWith("WinLine"))
            .Where(g => g.GetComponent<Image>()?.enabled == true).Select(g => g.name).ToArray();
        if (lit.Length > 0) screen.AppendLine("lit: " + string.Join(" ", lit));
        // The reels are printed only while PlayRoll01 is active; each of the three lines is one
        // row, read across the three reels in order.
        if (GameObject.Find("PlayRoll01") != null)
        {
            for (int row = 1; row <= 3; row++)
            {
                screen.AppendLine("reels: " + string.Join(" ", Enumerable.Range(1, 3)
                    .Select(r => GameObject.Find("PlayRoll0" + r + "/Roll_" + row).GetComponent<Image>().sprite.name)));
            }
        }
        return screen.ToString();
    }

    static System.Collections.Generic.IEnumerable<GameObject> Live() => Engine.Objects.Where(g => g.activeInHierarchy);

    /// <summary>
    /// A same-named object without a T is passed over, so the first active object with both the
    /// name and the component wins.
    /// </summary>
    static T Named<T>(string name) where T : Component =>
        Live().Where(g => g.name == name).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

    static string Flat(string text) => text.Replace("\n", " ");
}
