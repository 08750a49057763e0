/*
 * Wraps Unity Ads with two placements: "video" for plain ads and "rewardedVideo" for rewarded
 * ones, each with its own readiness check.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

[Serializable]
public class UnityADS : MonoBehaviour
{
    public virtual bool IsReady()
    {
        return Advertisement.IsReady("rewardedVideo");
    }
    public virtual bool IsReadyShow()
    {
        return Advertisement.IsReady("video");
    }
    public virtual void ShowAd()
    {
        Advertisement.Show("video");
    }
    public virtual void ShowRewardedAd()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }
    private void HandleShowResult(ShowResult result)
    {
        // Only a finished ad sets the shared flag; a skipped or failed one leaves it as it was.
        if (result == ShowResult.Finished)
        {
            UnityAdsInfo.Ads_Flow = "ShowAds_OK";
        }
    }
}
