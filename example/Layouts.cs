// The scenes and prefabs that the scripts load, laid out in code as Unity's scene and prefab files would
// hold them. The art is blank: each sprite is a placeholder named after what it shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the example's scenes and prefabs in code and registers each builder with Engine by name,
/// so Register has to run before anything is loaded by one of these names.
/// </summary>
public static class Layouts
{
    public static void Register()
    {
        // The start scene: a camera, the GsMain script, and a fresh copy of the Loading prefab.
        Engine.RegisterScene("MaLi_Play_UI", () =>
        {
            Obj("Camera").AddComponent<Camera>();
            Obj("GsMain").AddComponent<GsMain>();
            // The builder runs when the scene loads, not at registration, so a prefab registered
            // further down in Register can already be found.
            UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Loading"));
        });
        Engine.RegisterPrefab("Prefabs/Loading", () =>
        {
            GameObject root = Obj("Loading");
            // The loading screen's only part is the TextMesh that Ani_Loading shows and hides.
            root.AddComponent<Ani_Loading>().TM_Loading = Mesh("TM_Loading", root, "Loading...");
            return root;
        });
        Engine.RegisterPrefab("Prefabs/GameMenu", () =>
        {
            GameObject root = Obj("GameMenu");
            Ani_GameMenu menu = root.AddComponent<Ani_GameMenu>();
            menu.Tip = Tip(root);
            // Gives the menu one button per public BTN_ method, each named after its method.
            Handlers(root, menu);
            return root;
        });
        Engine.RegisterPrefab("Prefabs/PlayMaLi_UI", PlayMaLi);
        Engine.RegisterScene("S31_Play_UI", S31);
    }

    static GameObject PlayMaLi()
    {
        GameObject root = Obj("PlayMaLi_UI");
        PlayMaLiGame game = root.AddComponent<PlayMaLiGame>();
        Ani_MaLiOpen open = root.AddComponent<Ani_MaLiOpen>();
        // Eight bet texts, Txt_Bet[0] to Txt_Bet[7]; the tests pair Txt_Bet[i] with the button
        // BTN_Bet_i.
        game.Txt_Bet = Enumerable.Range(0, 8).Select(i => Txt("Txt_Bet[" + i + "]", root)).ToArray();
        game.Txt_Credit = Txt("Txt_Credit", root);
        game.Txt_WinScore = Txt("Txt_WinScore", root);
        game.Txt_TotalBet = Txt("Txt_TotalBet", root);
        game.Txt_BigSmall = Txt("Txt_BigSmall", root);
        game.Txt_AdsCnt = Txt("Txt_AdsCnt", root);
        Handlers(root, game);
        // Handlers has just made a button named BTN_AutoPlay from the game's method; Find must run
        // before the next line adds a second button with the same name under the same parent.
        game.MyBtn_Auto = Find<Button>(root, "BTN_AutoPlay");
        game.MyBtn_Auto.image.sprite = Art("Auto");
        // The second BTN_AutoPlay button stands for auto play running and calls the same handler;
        // the two are told apart by their sprites.
        game.MyBtn_AutoIng = Btn("BTN_AutoPlay", root, game.BTN_AutoPlay);
        game.MyBtn_AutoIng.image.sprite = Art("Auto_Stop");
        game.Spt_Sound = new[] { Art("Sound_On"), Art("Sound_Off") };
        game.MyBtn_SetSound = Find<Button>(root, "BTN_SetSound");
        // Index 0 of Spt_Sound is the sound-on sprite and 1 the sound-off one, so the button
        // starts as sound on.
        game.MyBtn_SetSound.image.sprite = game.Spt_Sound[0];
        game.Light_Big = Img("Light_Big", root);
        game.Light_Small = Img("Light_Small", root);
        game.Tip = Tip(root);
        game.WaitUI = Wait(root);
        open.Light_Tx = new[] { Art("Light_Red"), Art("Light_Blue") };
        // 24 lights around the board and 6 bet lights, indexed from 0 in their names.
        open.Roll_Light = Enumerable.Range(0, 24).Select(i => Img("Roll_Light[" + i + "]", root)).ToArray();
        open.Bet_Light = Enumerable.Range(0, 6).Select(i => Img("Bet_Light[" + i + "]", root)).ToArray();
        open.RunLight = new AudioClip { name = "RunLight" };
        return root;
    }

    /// <summary>
    /// S31 is a whole scene with its own camera, not a prefab put into the MaLi scene.
    /// </summary>
    static void S31()
    {
        Obj("Camera").AddComponent<Camera>();
        GameObject root = Obj("S31");
        Play_S31Roll play = root.AddComponent<Play_S31Roll>();
        S31_Class reels = root.AddComponent<S31_Class>();
        play.Cs_S31Class = reels;
        play.TM_TotalBet = Txt("TM_TotalBet", root);
        play.TM_Win = Txt("TM_Win", root);
        play.TM_Credit = Txt("TM_Credit", root);
        play.TM_BetOne = Txt("TM_BetOne", root);
        play.TM_WinScore = Txt("TM_WinScore", root);
        // These buttons call the script's Fun_ handlers directly instead of going through
        // Handlers, and each carries a child Text as its label.
        play.BTN_Spin = Labelled("Fun_BTN_Spin", root, "Spin", play.Fun_BTN_Spin);
        play.BTN_Stop = Labelled("Fun_BTN_Stop", root, "Stop", play.Fun_BTN_Stop);
        play.BTN_BetAdd = Labelled("Fun_BTN_Add", root, "+", play.Fun_BTN_Add);
        play.BTN_BetSub = Labelled("Fun_BTN_Sub", root, "-", play.Fun_BTN_Sub);
        play.BTN_AutoSpin = Labelled("Fun_BTN_AutoSpin", root, "Auto", play.Fun_BTN_AutoSpin);
        play.BTN_AutoSpinOff = Labelled("Fun_BTN_AutoSpinOff", root, "Auto Off", play.Fun_BTN_AutoSpinOff);
        play.BTN_SoundOff = Labelled("Fun_SoundSet", root, "Sound", play.Fun_SoundSet);
        // The exit button is the only one not kept in a field on the script.
        Labelled("Fun_Btn_GameExit", root, "Exit", play.Fun_Btn_GameExit);
        // Stop and Auto Off start hidden, and Press has no effect on an inactive button until the
        // script shows them.
        play.BTN_Stop.gameObject.SetActive(false);
        play.BTN_AutoSpinOff.gameObject.SetActive(false);
        play.WinLine = Enumerable.Range(0, 3).Select(i => Img("WinLine[" + i + "]", root).gameObject).ToArray();
        // All three win lines start hidden.
        Array.ForEach(play.WinLine, line => line.SetActive(false));
        play.Sound_Tx = new[] { Art("Sound_On"), Art("Sound_Off") };
        play.Tip = Tip(root);
        // Cs_MsgTip is the same Ani_MessageTip component that Tip put on the dialog object.
        play.Cs_MsgTip = play.Tip.GetComponent<Ani_MessageTip>();
        play.WaitUI = Wait(root);
        // One blank sprite per entry of S31_Data.All_Symbol, in the same order, each named after
        // that entry.
        reels.Textures = S31_Data.All_Symbol.Select(Art).ToArray();
        // Three reels, PlayRoll01 to PlayRoll03, each with five images, Roll_0 to Roll_4.
        for (int r = 1; r <= 3; r++)
        {
            GameObject reel = Img("PlayRoll0" + r, root).gameObject;
            for (int b = 0; b < 5; b++) Img("Roll_" + b, reel);
        }
    }

    // The message dialog, inactive until a script opens it; its buttons are 3D objects hit by the mouse.
    static GameObject Tip(GameObject parent)
    {
        GameObject tip = Obj("Tip", parent);
        Ani_MessageTip js = tip.AddComponent<Ani_MessageTip>();
        js.font = new Font { name = "TipFont", material = new Material() };
        js.TM_Text = Mesh("TM_Text", tip, "");
        js.TM_Text_Left = Mesh("TM_Text_Left", tip, "");
        // The x values spread the buttons 140 apart; each is 100 wide, so their screen rectangles
        // never overlap, e.g. GO covers x 70 to 170 and NO covers 210 to 310.
        js.obj_GO = Button3D("AllMessage_GO", tip, 120);
        js.obj_NO = Button3D("AllMessage_NO", tip, 260);
        js.obj_OK = Button3D("AllMessage_OK", tip, 400);
        js.obj_Close = Button3D("AllMessageCloseBTN", tip, 540);
        js.TM_TextGO = Mesh("TM_TextGO", js.obj_GO, "");
        js.TM_TextNO = Mesh("TM_TextNO", js.obj_NO, "");
        js.TM_TextOK = Mesh("TM_TextOK", js.obj_OK, "");
        // The dialog is built inactive, so GameObject lookups for its parts find nothing until a
        // script opens it.
        tip.SetActive(false);
        return tip;
    }

    static GameObject Button3D(string name, GameObject parent, float x)
    {
        GameObject g = Obj(name, parent);
        g.AddComponent<Renderer>();
        // A 100 by 60 rectangle centred on x, covering y 300 to 360; Physics.Raycast hits it when
        // a click's screen point falls inside.
        g.AddComponent<Collider>().screenRect = new Rect(x - 50, 300, 100, 60);
        return g;
    }

    static GameObject Wait(GameObject parent)
    {
        Text wait = Txt("WaitUI", parent);
        wait.text = "Please wait...";
        // The wait screen is a Text that stays hidden until a script turns it on.
        wait.gameObject.SetActive(false);
        return wait.gameObject;
    }

    // A button for each of the script's BTN_ handlers, named after it.
    static void Handlers(GameObject parent, MonoBehaviour script)
    {
        // GetMethods lists only public methods, inherited ones included; Invoke passes no
        // arguments, so every BTN_ method must take no parameters.
        foreach (var m in script.GetType().GetMethods().Where(m => m.Name.StartsWith("BTN_")))
        {
            // In a foreach loop each pass has its own m, so every button's lambda calls its own
            // method.
            Btn(m.Name, parent, () => m.Invoke(script, null));
        }
    }

    static Button Btn(string name, GameObject parent, Action click)
    {
        GameObject g = Obj(name, parent);
        g.AddComponent<Image>();
        Button button = g.AddComponent<Button>();
        // The handler replaces whatever onClick held before, so a button has exactly one handler.
        button.onClick = click;
        return button;
    }

    static Button Labelled(string name, GameObject parent, string label, Action click)
    {
        Button button = Btn(name, parent, click);
        Txt("Label", button.gameObject).text = label;
        return button;
    }

    static T Find<T>(GameObject root, string name) where T : Component =>
        Engine.Objects.First(g => g.name == name && g.transform.parent == root.transform).GetComponent<T>();

    static GameObject Obj(string name, GameObject parent = null)
    {
        GameObject g = new GameObject(name);
        // With no parent, SetParent gets null and the object stays at the top level.
        g.transform.SetParent(parent?.transform);
        return g;
    }

    static Text Txt(string name, GameObject parent) => Obj(name, parent).AddComponent<Text>();

    static Image Img(string name, GameObject parent) => Obj(name, parent).AddComponent<Image>();

    static TextMesh Mesh(string name, GameObject parent, string text)
    {
        GameObject g = Obj(name, parent);
        g.AddComponent<Renderer>();
        TextMesh mesh = g.AddComponent<TextMesh>();
        mesh.text = text;
        return mesh;
    }

    /// <summary>
    /// Sprites are blank placeholders that only carry their name.
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };
}
