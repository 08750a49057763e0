using System;
[Serializable]
public class Ani_MaLiOpen : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioSource Sound_Eft;
	public UnityEngine.AudioSource Sound_Music;
	public UnityEngine.Sprite[] Light_Tx;
	public UnityEngine.UI.Image[] Roll_Light;
	public UnityEngine.UI.Image[] Bet_Light;
	public UnityEngine.AudioClip RunLight;
	private float[] Light24_sw;
	public string OpenFlow_PB;
	private int p1;
	private int Run1;
	private int Run2;
	private int Run3;
	private int Light_mode;
	private bool IsTrainLightMode;
	private int Start_a;
	private int Start_b;
	private int c_cnt;
	private int Start_c;
	private int Start_d;
	private float Start_Cnt;
	private float NowTimer;
	public Ani_MaLiOpen()
	{
		this.Light24_sw = new float[24];
		this.OpenFlow_PB = string.Empty;
		this.p1 = 1;
		this.Start_b = 12;
		this.Start_d = 2;
	}
	public virtual void Start()
	{
		this.Sound_Eft = this.gameObject.AddComponent<UnityEngine.AudioSource>();
		this.Sound_Eft.rolloffMode = UnityEngine.AudioRolloffMode.Linear;
		this.Sound_Music = this.gameObject.AddComponent<UnityEngine.AudioSource>();
		this.Sound_Music.rolloffMode = UnityEngine.AudioRolloffMode.Linear;
		if (GameData.LanguageMode == 1)
		{
			this.Sound_Music.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Audio/MUSIC0" + (3 + UnityEngine.Random.Range(0, 2)).ToString(), typeof(UnityEngine.AudioClip));
			this.Sound_Music.loop = true;
			this.Sound_Music.Play();
		}
	}
	public virtual void Init_Light()
	{
		int num = default(int);
		num = 1;
		while (num < 25)
		{
			((UnityEngine.Behaviour)this.Roll_Light[num - 1]).enabled = false;
			num++;
		}
		((UnityEngine.Behaviour)this.Roll_Light[0]).enabled = true;
		num = 0;
		while (num < 6)
		{
			((UnityEngine.Behaviour)this.Bet_Light[num]).enabled = false;
			num++;
		}
		((UnityEngine.Behaviour)this.Bet_Light[0]).enabled = true;
		((UnityEngine.Behaviour)this.Bet_Light[5]).enabled = true;
	}
	public virtual void PlaySound_Eft(int mode)
	{
		if (mode == 1)
		{
			this.Sound_Eft.clip = this.RunLight;
			this.Sound_Eft.loop = false;
			this.Sound_Eft.Play();
		}
		if (mode == 2)
		{
			this.Sound_Eft.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Audio/Put08", typeof(UnityEngine.AudioClip));
			this.Sound_Eft.Play();
		}
	}
	public virtual void Play_Music()
	{
		this.Sound_Music.clip = null;
		this.Sound_Music.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Audio/MUSIC0" + (3 + UnityEngine.Random.Range(0, 2)).ToString(), typeof(UnityEngine.AudioClip));
		this.Sound_Music.loop = false;
		this.Sound_Music.Play();
	}
	public virtual void Close_Music()
	{
		this.Sound_Music.Stop();
	}
	public virtual void Update()
	{
		int num = default(int);
		string text = this.OpenFlow_PB;
		switch (text)
		{
		case "PB_Init":
			this.Open_ini();
			this.Init_Light();
			this.DelayTime_Zero();
			this.SetFlow_PB("PB_S1");
			break;
		case "PB_S1":
		{
			if (this.DelayTime_Chk(0.06f))
			{
				this.Start_a++;
				this.Start_b++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				if (this.Start_b > 23)
				{
					this.Start_b = 0;
				}
				this.Light24_sw[this.Start_a] = 1f;
				this.Light24_sw[this.Start_b] = 1f;
				((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
				float a = 1f;
				UnityEngine.Color color = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
				float a2;
				color.a = a2 = a;
				UnityEngine.Color color2;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color2 = color;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[0];
				((UnityEngine.Behaviour)this.Roll_Light[this.Start_b]).enabled = true;
				float a3 = 1f;
				UnityEngine.Color color3 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_b]).color;
				float a4;
				color3.a = a4 = a3;
				UnityEngine.Color color4;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_b]).color = color4 = color3;
				this.Roll_Light[this.Start_b].sprite = this.Light_Tx[0];
				this.DelayTime_Zero();
			}
			this.CheckLightTimer(5);
			break;
		}
		case "PB_RunLight_1":
			if (this.DelayTime_Chk(0.001f + (float)this.Run1 * 0.001f) && this.Run1 > 0)
			{
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 1f;
				((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
				float a5 = 1f;
				UnityEngine.Color color5 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
				float a6;
				color5.a = a6 = a5;
				UnityEngine.Color color6;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color6 = color5;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.Run1 -= 10;
				if (this.p1 > 0)
				{
					this.Sound_Eft.clip = this.RunLight;
				}
				else
				{
					this.Sound_Eft.clip = this.RunLight;
				}
				this.p1--;
				this.Sound_Eft.loop = false;
				this.Sound_Eft.Play();
			}
			this.CheckLightTimer(5);
			if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0)
			{
				this.DelayTime_Zero();
				this.SetFlow_PB("PB_RunLight_1_1");
				this.Run1 = 24;
			}
			this.ShowRunRateLight();
			break;
		case "PB_RunLight_1_1":
			if (this.DelayTime_Chk(0.001f + (float)this.Run1 * 0.0001f) && this.Run1 > 0)
			{
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 0.3f;
				((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
				float a7 = 1f;
				UnityEngine.Color color7 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
				float a8;
				color7.a = a8 = a7;
				UnityEngine.Color color8;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color8 = color7;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.Run1--;
				this.Sound_Eft.clip = this.RunLight;
				this.Sound_Eft.loop = false;
				this.Sound_Eft.Play();
			}
			this.CheckLightTimer(6);
			if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0 && MaLiData.R_Start_Ok == 0)
			{
				this.Run1 = 24;
			}
			if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0 && MaLiData.R_Start_Ok == 1)
			{
				if (MaLiData.R_LightNum5[4] != 0)
				{
					this.Run2 = 3 + UnityEngine.Random.Range(0, 4);
					this.Run1 = 48 + MaLiData.R_LightNum + (24 - this.Start_a) - this.Run2;
					this.DelayTime_Zero();
					this.SetFlow_PB("PB_Train_2");
					this.Sound_Music.clip = null;
					this.Sound_Music.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Audio/Train", typeof(UnityEngine.AudioClip));
					this.Sound_Music.loop = false;
					this.Sound_Music.Play();
					this.IsTrainLightMode = true;
				}
				else
				{
					if (MaLiData.IsOnceMore_Add == 0)
					{
						this.Run2 = 3 + UnityEngine.Random.Range(0, 4);
						this.Run1 = 48 + MaLiData.R_LightNum + (24 - this.Start_a) - this.Run2;
					}
					else
					{
						this.Run2 = 1;
						this.Run1 = 0 + MaLiData.R_LightNum + (24 - this.Start_a) - this.Run2;
					}
					this.DelayTime_Zero();
					this.SetFlow_PB("PB_RunLight_2");
				}
			}
			break;
		case "PB_RunLight_2":
			if (this.DelayTime_Chk(0.001f + (float)this.Run1 * 0.0001f) && this.Run1 > 0)
			{
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 0.3f;
				((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
				float a9 = 1f;
				UnityEngine.Color color9 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
				float a10;
				color9.a = a10 = a9;
				UnityEngine.Color color10;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color10 = color9;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.Run1--;
				this.Sound_Eft.clip = this.RunLight;
				this.Sound_Eft.loop = false;
				this.Sound_Eft.Play();
			}
			this.CheckLightTimer(6);
			if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0)
			{
				this.Run1 = 3 + UnityEngine.Random.Range(0, 4);
				this.Light24_sw[this.Start_a] = 1f;
				((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
				float a11 = 1f;
				UnityEngine.Color color11 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
				float a12;
				color11.a = a12 = a11;
				UnityEngine.Color color12;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color12 = color11;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.SetFlow_PB("PB_RunLight_3");
			}
			this.ShowRunRateLight();
			break;
		case "PB_RunLight_3":
			this.ShowRunRateLight();
			if (this.DelayTime_Chk(1.2f - (float)this.Run2 * 0.15f) && this.Run2 > 0)
			{
				this.Light24_sw[this.Start_a] = 0f;
				((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = false;
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 0f;
				((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
				float a13 = 1f;
				UnityEngine.Color color13 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
				float a14;
				color13.a = a14 = a13;
				UnityEngine.Color color14;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color14 = color13;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.Run2--;
				if (this.Run2 == 0)
				{
					((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
					float a15 = 1f;
					UnityEngine.Color color15 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
					float a16;
					color15.a = a16 = a15;
					UnityEngine.Color color16;
					((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color16 = color15;
					this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
					this.DelayTime_Zero();
					this.Sound_Eft.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Audio/Put08", typeof(UnityEngine.AudioClip));
					this.Sound_Eft.Play();
					this.OpenFlow_PB = "PB_RunLight_OK";
					this.ShowRunRateLight_OK();
				}
				else
				{
					this.Sound_Eft.clip = this.RunLight;
					this.Sound_Eft.loop = false;
					this.Sound_Eft.Play();
				}
			}
			break;
		case "PB_Train_3":
			this.ShowRunRateLight();
			if (this.DelayTime_Chk(1.2f - (float)this.Run2 * 0.15f) && this.Run2 > 0)
			{
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 1f;
				((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
				float a17 = 1f;
				UnityEngine.Color color17 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
				float a18;
				color17.a = a18 = a17;
				UnityEngine.Color color18;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color18 = color17;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.Run2--;
				if (this.Run2 == 0)
				{
					((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
					float a19 = 1f;
					UnityEngine.Color color19 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
					float a20;
					color19.a = a20 = a19;
					UnityEngine.Color color20;
					((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color20 = color19;
					this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
					this.DelayTime_Zero();
					this.Sound_Eft.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Audio/Put08", typeof(UnityEngine.AudioClip));
					this.Sound_Eft.Play();
					this.SetFlow_PB("PB_RunLight_OK");
					this.ShowRunRateLight_OK();
				}
				else
				{
					this.Sound_Eft.clip = this.RunLight;
					this.Sound_Eft.loop = false;
					this.Sound_Eft.Play();
				}
			}
			this.CheckTrainLightTimer(5);
			break;
		case "PB_Train_2":
			if (this.DelayTime_Chk(0.03f + (float)this.Run1 * 0.0001f) && this.Run1 > 0)
			{
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 1f;
				((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
				float a21 = 1f;
				UnityEngine.Color color21 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
				float a22;
				color21.a = a22 = a21;
				UnityEngine.Color color22;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color22 = color21;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.Run1--;
				this.Sound_Eft.clip = this.RunLight;
				this.Sound_Eft.loop = false;
				this.Sound_Eft.Play();
			}
			if (this.Run1 == 0)
			{
				this.Light24_sw[this.Start_a] = 1f;
				((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
				float a23 = 1f;
				UnityEngine.Color color23 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
				float a24;
				color23.a = a24 = a23;
				UnityEngine.Color color24;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color24 = color23;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.SetFlow_PB("PB_Train_3");
			}
			this.CheckTrainLightTimer(5);
			this.ShowRunRateLight();
			break;
		case "PB_RunLight_OK":
		{
			if (!this.DelayTime_Chk(0.1f))
			{
				break;
			}
			this.DelayTime_Zero();
			if (this.IsTrainLightMode)
			{
				num = this.Start_a;
				int num2 = 0;
				while (num2 < 5)
				{
					num = this.Start_a - num2;
					if (num < 0)
					{
						num += 24;
					}
					if (((UnityEngine.UI.Graphic)this.Roll_Light[num]).color.a == 1f)
					{
						float a25 = 0f;
						UnityEngine.Color color25 = ((UnityEngine.UI.Graphic)this.Roll_Light[num]).color;
						float a26;
						color25.a = a26 = a25;
						UnityEngine.Color color26;
						((UnityEngine.UI.Graphic)this.Roll_Light[num]).color = color26 = color25;
					}
					else
					{
						float a27 = 1f;
						UnityEngine.Color color27 = ((UnityEngine.UI.Graphic)this.Roll_Light[num]).color;
						float a28;
						color27.a = a28 = a27;
						UnityEngine.Color color28;
						((UnityEngine.UI.Graphic)this.Roll_Light[num]).color = color28 = color27;
					}
					num2++;
				}
			}
			else if (((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color.a == 1f)
			{
				float a29 = 0f;
				UnityEngine.Color color29 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
				float a30;
				color29.a = a30 = a29;
				UnityEngine.Color color30;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color30 = color29;
			}
			else
			{
				float a31 = 1f;
				UnityEngine.Color color31 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
				float a32;
				color31.a = a32 = a31;
				UnityEngine.Color color32;
				((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color32 = color31;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
			}
			break;
		}
		case "PB_GoEnd":
			this.Sound_Eft.Stop();
			this.CloseAll(false);
			((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
			float a33 = 1f;
			UnityEngine.Color color33 = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
			float a34;
			color33.a = a34 = a33;
			UnityEngine.Color color34;
			((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color34 = color33;
			this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
			this.OpenFlow_PB = "PB_End";
			break;
		}
	}
	public virtual void Start_RunLight(int Light_inx)
	{
		this.Light_mode = Light_inx;
		MaLiData.R_Start_Ok = 0;
		this.Run1 = 150;
		this.DelayTime_Zero();
		this.Light24_sw[this.Start_a] = 1f;
		this.IsTrainLightMode = false;
		this.SetFlow_PB("PB_RunLight_1");
		this.p1 = 5;
	}
	public virtual bool Open_GoEnd()
	{
		int t;
		if (this.OpenFlow_PB == "PB_End")
		{
			t = 0;
		}
		else
		{
			this.Sound_Music.Stop();
			this.CloseAll(false);
			((UnityEngine.Behaviour)this.Roll_Light[this.Start_a]).enabled = true;
			float a = 1f;
			UnityEngine.Color color = ((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color;
			float a2;
			color.a = a2 = a;
			UnityEngine.Color color2;
			((UnityEngine.UI.Graphic)this.Roll_Light[this.Start_a]).color = color2 = color;
			this.OpenFlow_PB = "PB_End";
			t = 1;
		}
		return t != 0;
	}
	public virtual void SetFlow_PB(string ToDo)
	{
		UnityEngine.Debug.Log(this.OpenFlow_PB + "-->" + ToDo);
		this.OpenFlow_PB = ToDo;
	}
	public virtual void Open_ini()
	{
		this.Start_a = 0;
		this.Start_b = 12;
		this.Light24_sw[this.Start_a] = 1f;
		this.Light24_sw[this.Start_b] = 1f;
	}
	public virtual void CloseAll(bool sw)
	{
		int num = default(int);
		num = 0;
		while (num < 24)
		{
			this.Light24_sw[num] = 0f;
			((UnityEngine.Behaviour)this.Roll_Light[num]).enabled = false;
			num++;
		}
	}
	public virtual void CheckTrainLightTimer(int LightNum)
	{
		int num = this.Start_a - LightNum;
		if (num < 0)
		{
			num += 24;
		}
		if (this.Light24_sw[num] > 0f)
		{
			this.c_cnt++;
			this.Light24_sw[num] = 0f;
			((UnityEngine.Behaviour)this.Roll_Light[num]).enabled = false;
		}
	}
	public virtual void CheckLightTimer(int speed)
	{
		int num = default(int);
		num = 0;
		while (num < 24)
		{
			if (this.Light24_sw[num] > 0f)
			{
				this.Light24_sw[num] = this.Light24_sw[num] - UnityEngine.Time.deltaTime * (float)speed;
				if (!(this.Light24_sw[num] > 0f))
				{
					this.Light24_sw[num] = 0f;
					((UnityEngine.Behaviour)this.Roll_Light[num]).enabled = false;
				}
				else
				{
					if (this.Light24_sw[num] < 0.5f && this.Light24_sw[num] > 0.3f)
					{
						float a = 0.8f;
						UnityEngine.Color color = ((UnityEngine.UI.Graphic)this.Roll_Light[num]).color;
						float a2;
						color.a = a2 = a;
						UnityEngine.Color color2;
						((UnityEngine.UI.Graphic)this.Roll_Light[num]).color = color2 = color;
					}
					if (this.Light24_sw[num] < 0.3f)
					{
						float a3 = 0.6f;
						UnityEngine.Color color3 = ((UnityEngine.UI.Graphic)this.Roll_Light[num]).color;
						float a4;
						color3.a = a4 = a3;
						UnityEngine.Color color4;
						((UnityEngine.UI.Graphic)this.Roll_Light[num]).color = color4 = color3;
					}
				}
			}
			num++;
		}
	}
	public virtual void ShowRunRateLight()
	{
		int num = default(int);
		if (this.Start_Cnt < 10f)
		{
			this.Start_Cnt += 100f * UnityEngine.Time.deltaTime;
		}
		else
		{
			this.Start_Cnt = 0f;
			this.Start_c++;
			if (this.Start_c > 2)
			{
				this.Start_c = 0;
			}
			this.Start_d++;
			if (this.Start_d > 5)
			{
				this.Start_d = 3;
			}
			num = 0;
			while (num < 6)
			{
				((UnityEngine.Behaviour)this.Bet_Light[num]).enabled = false;
				num++;
			}
			((UnityEngine.Behaviour)this.Bet_Light[this.Start_c]).enabled = true;
			((UnityEngine.Behaviour)this.Bet_Light[this.Start_d]).enabled = true;
		}
	}
	public virtual void ShowRunRateLight_OK()
	{
		int num = default(int);
		num = 0;
		while (num < 6)
		{
			((UnityEngine.Behaviour)this.Bet_Light[num]).enabled = false;
			num++;
		}
		((UnityEngine.Behaviour)this.Bet_Light[MaLiData.R_Rate1]).enabled = true;
		((UnityEngine.Behaviour)this.Bet_Light[MaLiData.R_Rate2 + 3]).enabled = true;
	}
	public virtual bool DelayTime_Chk(float _time)
	{
		return UnityEngine.Time.time > this.NowTimer + _time;
	}
	public virtual void DelayTime_Zero()
	{
		this.NowTimer = UnityEngine.Time.time;
	}
	public virtual void Main()
	{
	}
}
