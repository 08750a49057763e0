/*
 * Blinks the loading text every 0.3 seconds. After enough blinks it spawns the game menu prefab,
 * stores it in GameData and destroys itself.
 */
using System;
[Serializable]
public class Ani_Loading : UnityEngine.MonoBehaviour
{
	public UnityEngine.TextMesh TM_Loading;
	public bool Isshow;
	public int showcnt;
	private float NowTimer;
	public Ani_Loading()
	{
		this.Isshow = true;
	}
	public virtual void Start()
	{
		this.DelayTime_Zero();
		this.showcnt = 0;
	}
	public virtual void Update()
	{
		if (this.DelayTime_Chk(0.3f))
		{
			this.Isshow = !this.Isshow;
			this.TM_Loading.GetComponent<UnityEngine.Renderer>().enabled = this.Isshow;
			this.DelayTime_Zero();
			this.showcnt++;
		}
		// With an interstitial pending it leaves after more than 5 toggles (about 1.8 s) and marks
		// the ad to show; otherwise it leaves after more than 15 toggles (about 4.8 s).
		if ((AdmobInfo.IsAdInterstitial == "Yes" && this.showcnt > 5) || this.showcnt > 15)
		{
			if (AdmobInfo.IsAdInterstitial == "Yes")
			{
				AdmobInfo.IsAdInterstitial = "Show";
			}
			GameData.GameMenu = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefabs/GameMenu"));
			GameData.IsHaveSet = true;
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	public virtual bool DelayTime_Chk(float _time)
	{
		return UnityEngine.Time.time > this.NowTimer + _time;
	}
	public virtual void DelayTime_Zero()
	{
		this.NowTimer = UnityEngine.Time.time;
	}
}
