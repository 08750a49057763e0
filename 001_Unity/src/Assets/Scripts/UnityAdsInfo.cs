/*
 * Shared ad flag, empty at start; UnityADS sets it to "ShowAds_OK" after a finished rewarded ad.
 */
using System;
using UnityEngine;

[Serializable]
public class UnityAdsInfo : MonoBehaviour
{
    [NonSerialized]
    public static string Ads_Flow = string.Empty;
}
