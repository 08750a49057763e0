/*
 * Holds three static ad status strings that scripts share; each starts empty.
 */
using System;
using UnityEngine;

[Serializable]
public class AdmobInfo : MonoBehaviour
{
    [NonSerialized]
    public static string IsVideoLoaded = string.Empty;

    [NonSerialized]
    public static string IsVideoShowed = string.Empty;

    [NonSerialized]
    public static string IsAdInterstitial = string.Empty;
}
