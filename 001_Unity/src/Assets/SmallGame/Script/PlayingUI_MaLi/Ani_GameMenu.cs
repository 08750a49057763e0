/*
 * Runs the main menu. Its button handlers spawn the play UI prefab and remove the menu, load
 * another scene asynchronously, open store pages, quit, or offer a reward video. Start restores
 * the credit saved in PlayerPrefs and picks the language mode that every later text choice reads.
 * Update polls two static ad result flags, and when either reports a finished video it adds 3000
 * credits, saves them and shows the tip panel.
 */
using System;
[Serializable]
public class Ani_GameMenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Tip;
	public Ani_MessageTip Js_Tip;
	/// <summary>
	/// Creates the play UI from Resources, then destroys this menu's own object, so only the new UI
	/// stays in the scene.
	/// </summary>
	public virtual void BTN_PlayMaLi()
	{
		UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefabs/PlayMaLi_UI"));
		UnityEngine.Object.Destroy(this.gameObject);
	}
	public virtual void BTN_PlayS31()
	{
		UnityEngine.Application.LoadLevelAsync("S31_Play_UI");
	}
	public virtual void BTN_PlayFruit()
	{
		UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.MimeNix.Fruit");
	}
	public virtual void BTN_PlayMJFruit()
	{
		UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.MimeNix.FruitMj");
	}
	public virtual void BTN_PlayBJ21()
	{
		UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.MimeNix.BJ21");
	}
	public virtual void BTN_Play105()
	{
		UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.MimeNix.BJ105");
	}
	public virtual void BTN_PlayPinBall()
	{
		UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.MimeNix.PinBallTW");
	}
	public virtual void BTN_PlayMali2()
	{
		UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.MimeNix.MaLi2");
	}
	public virtual void BTN_PlayNiuNiu()
	{
		UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.MimeNix.Niuniu");
	}
	public virtual void BTN_PlayMoreGame()
	{
		UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	/// <summary>
	/// Shows the tip panel and fills it. With no video available it shows a notice with one confirm
	/// button and the Nothing action; otherwise it shows a yes/no prompt tied to the AdsPoint
	/// action.
	/// </summary>
	public virtual void BTN_FreeChip()
	{
		this.Tip.SetActive(true);
		// Js_Tip is fetched again from Tip on each call instead of relying on the assigned field.
		this.Js_Tip = (Ani_MessageTip)this.Tip.GetComponent("Ani_MessageTip");
		// The notice branch is taken only when neither ad source is ready; either one being ready
		// is enough to offer the reward.
		if (!GsMain.MyUnityADS.IsReady() && AdmobInfo.IsVideoLoaded != "Yes")
		{
			if (GameData.LanguageMode == 0)
			{
				this.Js_Tip.SetText("目前無影片任務!", string.Empty, string.Empty, "確認", "Nothing");
			}
			else
			{
				this.Js_Tip.SetText("Sorry！No Ad Video. \nPlease try again later!", string.Empty, string.Empty, "OK", "Nothing");
			}
		}
		else if (GameData.LanguageMode == 0)
		{
			this.Js_Tip.SetText("看影片領獎勵金\n\n+ 3000", "No", "OK", string.Empty, "AdsPoint");
		}
		else
		{
			this.Js_Tip.SetText("Tips！Look Ad Video. \nGet Free Chips？", "No", "Yes", string.Empty, "AdsPoint");
		}
	}
	public virtual void BTN_Exit()
	{
		UnityEngine.Application.Quit();
	}
	/// <summary>
	/// Restores the saved credit. A stored value below 720 is reset to 5000 and saved, as is a
	/// missing key: saved 700 becomes 5000, while saved 720 stays 720.
	/// </summary>
	public virtual void Start()
	{
		if (UnityEngine.PlayerPrefs.HasKey("MyMaLiMa_Credit"))
		{
			MaLiData.MyMaLiMa.Credit = UnityEngine.PlayerPrefs.GetInt("MyMaLiMa_Credit");
			UnityEngine.Debug.Log("GameNowCoins_R:" + MaLiData.MyMaLiMa.Credit);
			if (MaLiData.MyMaLiMa.Credit < 720)
			{
				MaLiData.MyMaLiMa.Credit = 5000;
				UnityEngine.PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit);
				UnityEngine.PlayerPrefs.Save();
			}
		}
		else
		{
			MaLiData.MyMaLiMa.Credit = 5000;
			UnityEngine.Debug.Log("GameNowCoins_I:" + MaLiData.MyMaLiMa.Credit);
			UnityEngine.PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit);
			UnityEngine.PlayerPrefs.Save();
		}
		// Mode 1 selects the English texts; mode 0 is chosen only for Chinese or
		// ChineseTraditional system languages.
		GameData.LanguageMode = 1;
		if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.ChineseTraditional || UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Chinese)
		{
			GameData.LanguageMode = 0;
		}
	}
	/// <summary>
	/// Both ad branches can fire in the same frame, and each adds 3000 and saves on its own.
	/// </summary>
	public virtual void Update()
	{
		if (UnityAdsInfo.Ads_Flow == "ShowAds_OK")
		{
			// Clearing the flag before paying keeps the next frame from paying the same video
			// again.
			UnityAdsInfo.Ads_Flow = string.Empty;
			MaLiData.MyMaLiMa.Credit += 3000;
			UnityEngine.PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit);
			UnityEngine.PlayerPrefs.Save();
			this.Tip.SetActive(true);
			this.Js_Tip = (Ani_MessageTip)this.Tip.GetComponent("Ani_MessageTip");
			if (GameData.LanguageMode == 0)
			{
				this.Js_Tip.SetText("獎勵金!\n\n+ 3000 ", string.Empty, string.Empty, "OK", "Nothing");
			}
			else
			{
				this.Js_Tip.SetText("Get Free Chips !\n\n+ 3000 Points", string.Empty, string.Empty, "OK", "Nothing");
			}
		}
		if (AdmobInfo.IsVideoShowed == "Show_Ok")
		{
			AdmobInfo.IsVideoShowed = string.Empty;
			MaLiData.MyMaLiMa.Credit += 3000;
			UnityEngine.PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit);
			UnityEngine.PlayerPrefs.Save();
			this.Tip.SetActive(true);
			this.Js_Tip = (Ani_MessageTip)this.Tip.GetComponent("Ani_MessageTip");
			if (GameData.LanguageMode == 0)
			{
				this.Js_Tip.SetText("獎勵金!\n\n+ 3000 ", string.Empty, string.Empty, "OK", "Nothing");
			}
			else
			{
				this.Js_Tip.SetText("Get Free Chips !\n\n+ 3000 Points", string.Empty, string.Empty, "OK", "Nothing");
			}
		}
	}
}
