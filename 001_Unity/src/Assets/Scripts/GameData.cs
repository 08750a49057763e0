/*
 * Holds static flags shared across scripts. Ani_MessageTip reads LanguageMode to choose fonts and
 * NeedCloseTipBox to close itself each frame.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameData : MonoBehaviour
{
    [NonSerialized]
    public static GameObject GameMenu;

    [NonSerialized]
    public static int LanguageMode;

    [NonSerialized]
    public static bool NeedCloseTipBox;

    [NonSerialized]
    public static bool IsSoundOff;

    [NonSerialized]
    public static bool IsHaveSet;
    public static void InitAdMobEx_Top(int offsetX, int offsetY)
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
}
