/*
 * Animates a ring of 24 lamps and six rate lights through a string-keyed state machine that Update
 * advances once per frame. Start_RunLight begins a spin: a fast accelerating lap, then repeated
 * quick laps until MaLiData.R_Start_Ok becomes 1. After that comes either a normal run that slows
 * onto lamp MaLiData.R_LightNum or, when R_LightNum5[4] is non-zero, a train run with a five-lamp
 * tail. Light24_sw holds each lamp's remaining life, which CheckLightTimer fades and the train
 * states trim, and Start_a is the head lamp. The final state blinks the result until Open_GoEnd or
 * PB_GoEnd parks everything in PB_End.
 */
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
	/// <summary>
	/// Life of each ring lamp: above 0 the lamp is lit, and 0 means off. States write 1 or 0.3 when
	/// they light a lamp.
	/// </summary>
	private float[] Light24_sw;
	public string OpenFlow_PB;
	private int p1;
	/// <summary>
	/// Steps left in the current fast phase; it also scales that phase's step delay.
	/// </summary>
	private int Run1;
	/// <summary>
	/// Slow steps left before the head stops on the result.
	/// </summary>
	private int Run2;
	private int Run3;
	private int Light_mode;
	private bool IsTrainLightMode;
	/// <summary>
	/// Head lamp index, wrapped back to 0 whenever it passes 23.
	/// </summary>
	private int Start_a;
	private int Start_b;
	private int c_cnt;
	/// <summary>
	/// Indices of the two lit rate lights: Start_c cycles through 0..2 and Start_d through 3..5.
	/// </summary>
	private int Start_c;
	private int Start_d;
	private float Start_Cnt;
	private float NowTimer;
	/// <summary>
	/// Start_b starts 12 lamps ahead of Start_a so the two PB_S1 heads run on opposite sides of the
	/// ring.
	/// </summary>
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
			// Range(0, 2) returns 0 or 1, so the looping clip is MUSIC03 or MUSIC04.
			this.Sound_Music.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Audio/MUSIC0" + (3 + UnityEngine.Random.Range(0, 2)).ToString(), typeof(UnityEngine.AudioClip));
			this.Sound_Music.loop = true;
			this.Sound_Music.Play();
		}
	}
	/// <summary>
	/// Turns off all 24 ring lamps and six rate lights, then lights lamp 0 and rate lights 0 and 5.
	/// Roll_Light needs at least 24 entries and Bet_Light at least six.
	/// </summary>
	public virtual void Init_Light()
	{
		int num = 1;
		while (num < 25)
		{
			this.Roll_Light[num - 1].enabled = false;
			num++;
		}
		this.Roll_Light[0].enabled = true;
		num = 0;
		while (num < 6)
		{
			this.Bet_Light[num].enabled = false;
			num++;
		}
		this.Bet_Light[0].enabled = true;
		this.Bet_Light[5].enabled = true;
	}
	/// <summary>
	/// Only modes 1 and 2 play anything; any other value does nothing.
	/// </summary>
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
		int num;
		switch (this.OpenFlow_PB)
		{
		// PB_Init lasts a single frame, then hands over to PB_S1, the idle two-head animation.
		case "PB_Init":
			this.Open_ini();
			this.Init_Light();
			this.DelayTime_Zero();
			this.SetFlow_PB("PB_S1");
			break;
		case "PB_S1":
		{
			// Every 0.06 s both heads advance and are lit at life 1. Fading at speed 5, each lamp
			// stays lit about 0.2 s, which leaves a short tail behind each head.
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
				this.Roll_Light[this.Start_a].enabled = true;
				UnityEngine.Color colorA = this.Roll_Light[this.Start_a].color;
				colorA.a = 1f;
				this.Roll_Light[this.Start_a].color = colorA;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[0];
				this.Roll_Light[this.Start_b].enabled = true;
				UnityEngine.Color colorB = this.Roll_Light[this.Start_b].color;
				colorB.a = 1f;
				this.Roll_Light[this.Start_b].color = colorB;
				this.Roll_Light[this.Start_b].sprite = this.Light_Tx[0];
				this.DelayTime_Zero();
			}
			this.CheckLightTimer(5);
			break;
		}
		case "PB_RunLight_1":
			// Run1 falls by 10 per step. From 150, the first delay is 0.151 s and the fifteenth,
			// at Run1 10, is 0.011 s, so the lap speeds up.
			if (this.DelayTime_Chk(0.001f + this.Run1 * 0.001f) && this.Run1 > 0)
			{
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 1f;
				this.Roll_Light[this.Start_a].enabled = true;
				UnityEngine.Color color = this.Roll_Light[this.Start_a].color;
				color.a = 1f;
				this.Roll_Light[this.Start_a].color = color;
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
			// Moves on only after the steps are used up and the head lamp itself has faded to 0.
			if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0)
			{
				this.DelayTime_Zero();
				this.SetFlow_PB("PB_RunLight_1_1");
				this.Run1 = 24;
			}
			this.ShowRunRateLight();
			break;
		case "PB_RunLight_1_1":
			// Runs laps of 24 steps with a nearly fixed delay (0.0034 s at Run1 24), lighting
			// lamps at only 0.3 life.
			if (this.DelayTime_Chk(0.001f + this.Run1 * 0.0001f) && this.Run1 > 0)
			{
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 0.3f;
				this.Roll_Light[this.Start_a].enabled = true;
				UnityEngine.Color color = this.Roll_Light[this.Start_a].color;
				color.a = 1f;
				this.Roll_Light[this.Start_a].color = color;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.Run1--;
				this.Sound_Eft.clip = this.RunLight;
				this.Sound_Eft.loop = false;
				this.Sound_Eft.Play();
			}
			this.CheckLightTimer(6);
			// While the result is not ready, another 24-step lap is queued, so the lights keep
			// circling.
			if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0 && MaLiData.R_Start_Ok == 0)
			{
				this.Run1 = 24;
			}
			if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0 && MaLiData.R_Start_Ok == 1)
			{
				if (MaLiData.R_LightNum5[4] != 0)
				{
					this.Run2 = 3 + UnityEngine.Random.Range(0, 4);
					// Two more full laps plus the distance to the target, minus the slow steps
					// saved for the end. With Start_a 5, R_LightNum 10 and Run2 4, Run1 is 48 + 10
					// + 19 - 4 = 73, and (5 + 73 + 4) mod 24 = 10.
					this.Run1 = 48 + MaLiData.R_LightNum + (24 - this.Start_a) - this.Run2;
					this.DelayTime_Zero();
					this.SetFlow_PB("PB_Train_2");
					this.Sound_Music.clip = null;
					this.Sound_Music.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Audio/Train", typeof(UnityEngine.AudioClip));
					this.Sound_Music.loop = false;
					this.Sound_Music.Play();
					// This flag makes the final blink cover five lamps instead of one.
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
						// No extra laps and a single slow step: with Start_a 5 and R_LightNum 10,
						// Run1 is 10 + 19 - 1 = 28, and 5 + 28 + 1 lands on lamp 10.
						this.Run2 = 1;
						this.Run1 = 0 + MaLiData.R_LightNum + (24 - this.Start_a) - this.Run2;
					}
					this.DelayTime_Zero();
					this.SetFlow_PB("PB_RunLight_2");
				}
			}
			break;
		case "PB_RunLight_2":
			if (this.DelayTime_Chk(0.001f + this.Run1 * 0.0001f) && this.Run1 > 0)
			{
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 0.3f;
				this.Roll_Light[this.Start_a].enabled = true;
				UnityEngine.Color color = this.Roll_Light[this.Start_a].color;
				color.a = 1f;
				this.Roll_Light[this.Start_a].color = color;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.Run1--;
				this.Sound_Eft.clip = this.RunLight;
				this.Sound_Eft.loop = false;
				this.Sound_Eft.Play();
			}
			this.CheckLightTimer(6);
			// The head lamp is relit at full life and kept, then PB_RunLight_3 takes the Run2 slow
			// steps.
			if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0)
			{
				this.Run1 = 3 + UnityEngine.Random.Range(0, 4);
				this.Light24_sw[this.Start_a] = 1f;
				this.Roll_Light[this.Start_a].enabled = true;
				UnityEngine.Color color = this.Roll_Light[this.Start_a].color;
				color.a = 1f;
				this.Roll_Light[this.Start_a].color = color;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.SetFlow_PB("PB_RunLight_3");
			}
			this.ShowRunRateLight();
			break;
		case "PB_RunLight_3":
			this.ShowRunRateLight();
			// Slow steps lengthen as Run2 falls; with Run2 4 the delays are 0.6, 0.75, 0.9 and
			// 1.05 s. The previous head is switched off, so only one lamp is lit, and no fading
			// runs in this state.
			if (this.DelayTime_Chk(1.2f - this.Run2 * 0.15f) && this.Run2 > 0)
			{
				this.Light24_sw[this.Start_a] = 0f;
				this.Roll_Light[this.Start_a].enabled = false;
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 0f;
				this.Roll_Light[this.Start_a].enabled = true;
				UnityEngine.Color color = this.Roll_Light[this.Start_a].color;
				color.a = 1f;
				this.Roll_Light[this.Start_a].color = color;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.Run2--;
				if (this.Run2 == 0)
				{
					this.Roll_Light[this.Start_a].enabled = true;
					UnityEngine.Color stopColor = this.Roll_Light[this.Start_a].color;
					stopColor.a = 1f;
					this.Roll_Light[this.Start_a].color = stopColor;
					this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
					this.DelayTime_Zero();
					this.Sound_Eft.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Audio/Put08", typeof(UnityEngine.AudioClip));
					this.Sound_Eft.Play();
					// Sets the state directly, so no transition is logged, then lights the
					// result's rate lights.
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
		// Train slow steps light lamps at full life. CheckTrainLightTimer switches off the lamp
		// five behind the head each frame, so at most five lamps stay lit.
		case "PB_Train_3":
			this.ShowRunRateLight();
			if (this.DelayTime_Chk(1.2f - this.Run2 * 0.15f) && this.Run2 > 0)
			{
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 1f;
				this.Roll_Light[this.Start_a].enabled = true;
				UnityEngine.Color color = this.Roll_Light[this.Start_a].color;
				color.a = 1f;
				this.Roll_Light[this.Start_a].color = color;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.Run2--;
				if (this.Run2 == 0)
				{
					this.Roll_Light[this.Start_a].enabled = true;
					UnityEngine.Color stopColor = this.Roll_Light[this.Start_a].color;
					stopColor.a = 1f;
					this.Roll_Light[this.Start_a].color = stopColor;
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
			// Fast train run at 0.03 s plus 0.0001 s per remaining step. Lamps keep full life,
			// with no fading; they are only trimmed from behind.
			if (this.DelayTime_Chk(0.03f + this.Run1 * 0.0001f) && this.Run1 > 0)
			{
				this.Start_a++;
				if (this.Start_a > 23)
				{
					this.Start_a = 0;
				}
				this.Light24_sw[this.Start_a] = 1f;
				this.Roll_Light[this.Start_a].enabled = true;
				UnityEngine.Color color = this.Roll_Light[this.Start_a].color;
				color.a = 1f;
				this.Roll_Light[this.Start_a].color = color;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.Run1--;
				this.Sound_Eft.clip = this.RunLight;
				this.Sound_Eft.loop = false;
				this.Sound_Eft.Play();
			}
			// Unlike the normal run, it switches to the slow steps without waiting for the head to
			// fade.
			if (this.Run1 == 0)
			{
				this.Light24_sw[this.Start_a] = 1f;
				this.Roll_Light[this.Start_a].enabled = true;
				UnityEngine.Color color = this.Roll_Light[this.Start_a].color;
				color.a = 1f;
				this.Roll_Light[this.Start_a].color = color;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
				this.DelayTime_Zero();
				this.SetFlow_PB("PB_Train_3");
			}
			this.CheckTrainLightTimer(5);
			this.ShowRunRateLight();
			break;
		case "PB_RunLight_OK":
		{
			// Blinks every 0.1 s by toggling alpha between 0 and 1. In train mode the five lamps
			// from the head backwards each toggle their own alpha; head 2 covers lamps 2, 1, 0, 23
			// and 22.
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
					if (this.Roll_Light[num].color.a == 1f)
					{
						UnityEngine.Color color = this.Roll_Light[num].color;
						color.a = 0f;
						this.Roll_Light[num].color = color;
					}
					else
					{
						UnityEngine.Color color = this.Roll_Light[num].color;
						color.a = 1f;
						this.Roll_Light[num].color = color;
					}
					num2++;
				}
			}
			else if (this.Roll_Light[this.Start_a].color.a == 1f)
			{
				UnityEngine.Color color = this.Roll_Light[this.Start_a].color;
				color.a = 0f;
				this.Roll_Light[this.Start_a].color = color;
			}
			else
			{
				UnityEngine.Color color = this.Roll_Light[this.Start_a].color;
				color.a = 1f;
				this.Roll_Light[this.Start_a].color = color;
				this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
			}
			break;
		}
		// Stops the effect sound and clears the ring, leaving only the head lit with the current
		// sprite. It then parks in PB_End, which no case handles, so Update does nothing more.
		case "PB_GoEnd":
			this.Sound_Eft.Stop();
			this.CloseAll(false);
			this.Roll_Light[this.Start_a].enabled = true;
			UnityEngine.Color endColor = this.Roll_Light[this.Start_a].color;
			endColor.a = 1f;
			this.Roll_Light[this.Start_a].color = endColor;
			this.Roll_Light[this.Start_a].sprite = this.Light_Tx[this.Light_mode];
			this.OpenFlow_PB = "PB_End";
			break;
		}
	}
	/// <summary>
	/// Starts a spin from the current head. Light_inx picks the sprite for every later step, and
	/// resetting R_Start_Ok keeps PB_RunLight_1_1 lapping until the result is flagged. Run1 150
	/// gives PB_RunLight_1 fifteen steps.
	/// </summary>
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
	/// <summary>
	/// Returns false if the flow has already ended. Otherwise it stops the music instead of the
	/// effect sound, clears the ring, leaves only the head lit without changing its sprite, and
	/// returns true.
	/// </summary>
	public virtual bool Open_GoEnd()
	{
		if (this.OpenFlow_PB == "PB_End")
		{
			return false;
		}
		else
		{
			this.Sound_Music.Stop();
			this.CloseAll(false);
			this.Roll_Light[this.Start_a].enabled = true;
			UnityEngine.Color color = this.Roll_Light[this.Start_a].color;
			color.a = 1f;
			this.Roll_Light[this.Start_a].color = color;
			this.OpenFlow_PB = "PB_End";
			return true;
		}
	}
	public virtual void SetFlow_PB(string ToDo)
	{
		UnityEngine.Debug.Log(this.OpenFlow_PB + "-->" + ToDo);
		this.OpenFlow_PB = ToDo;
	}
	/// <summary>
	/// Puts the two PB_S1 heads on opposite lamps 0 and 12, each at full life.
	/// </summary>
	public virtual void Open_ini()
	{
		this.Start_a = 0;
		this.Start_b = 12;
		this.Light24_sw[this.Start_a] = 1f;
		this.Light24_sw[this.Start_b] = 1f;
	}
	public virtual void CloseAll(bool sw)
	{
		int num = 0;
		while (num < 24)
		{
			this.Light24_sw[num] = 0f;
			this.Roll_Light[num].enabled = false;
			num++;
		}
	}
	/// <summary>
	/// Switches off the one lamp LightNum places behind the head, adding 24 when the index is below
	/// 0 (head 2 with LightNum 5 gives lamp 21). Called each frame, this caps the lit tail at
	/// LightNum lamps.
	/// </summary>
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
			this.Roll_Light[num].enabled = false;
		}
	}
	/// <summary>
	/// Fades each lit lamp by deltaTime times speed and hides it when life reaches 0. Alpha becomes
	/// 0.8 while life is between 0.3 and 0.5, and 0.6 below 0.3; a lamp lit at 0.3 with speed 6
	/// lasts 0.05 s.
	/// </summary>
	public virtual void CheckLightTimer(int speed)
	{
		int num = 0;
		while (num < 24)
		{
			if (this.Light24_sw[num] > 0f)
			{
				this.Light24_sw[num] = this.Light24_sw[num] - UnityEngine.Time.deltaTime * speed;
				if (!(this.Light24_sw[num] > 0f))
				{
					this.Light24_sw[num] = 0f;
					this.Roll_Light[num].enabled = false;
				}
				else
				{
					if (this.Light24_sw[num] < 0.5f && this.Light24_sw[num] > 0.3f)
					{
						UnityEngine.Color color = this.Roll_Light[num].color;
						color.a = 0.8f;
						this.Roll_Light[num].color = color;
					}
					if (this.Light24_sw[num] < 0.3f)
					{
						UnityEngine.Color color = this.Roll_Light[num].color;
						color.a = 0.6f;
						this.Roll_Light[num].color = color;
					}
				}
			}
			num++;
		}
	}
	/// <summary>
	/// Start_Cnt grows by 100 per second, so roughly every 0.1 s both rate indices advance, and one
	/// light from each group of three is shown.
	/// </summary>
	public virtual void ShowRunRateLight()
	{
		int num;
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
				this.Bet_Light[num].enabled = false;
				num++;
			}
			this.Bet_Light[this.Start_c].enabled = true;
			this.Bet_Light[this.Start_d].enabled = true;
		}
	}
	/// <summary>
	/// R_Rate1 indexes Bet_Light directly and R_Rate2 is offset by 3, so R_Rate2 + 3 must stay
	/// below six.
	/// </summary>
	public virtual void ShowRunRateLight_OK()
	{
		int num = 0;
		while (num < 6)
		{
			this.Bet_Light[num].enabled = false;
			num++;
		}
		this.Bet_Light[MaLiData.R_Rate1].enabled = true;
		this.Bet_Light[MaLiData.R_Rate2 + 3].enabled = true;
	}
	/// <summary>
	/// True once strictly more than _time seconds have passed since the last DelayTime_Zero; every
	/// step resets the mark, so each delay counts from the previous step.
	/// </summary>
	public virtual bool DelayTime_Chk(float _time)
	{
		return UnityEngine.Time.time > this.NowTimer + _time;
	}
	public virtual void DelayTime_Zero()
	{
		this.NowTimer = UnityEngine.Time.time;
	}
}
