/*
 * Runs the scoring, penalty display and navigation prompts of a driving-test scene. Gamjum takes a
 * numeric violation code and adjusts the score. It plays a penalty, disqualification or result
 * sound, shows the panel with the matching buttons, and calls gamjumwin to fill the two message
 * texts. Update freezes game time while that sound plays, then keeps time frozen and pauses all
 * audio until gamjumokwin closes the panel and resumes both. Navi2 separately picks a band of the
 * navigation image from NaviVar and Navi2Var and plays a voice prompt chosen by NaviDistance.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SceneJuhang : MonoBehaviour
{
	public GameObject Cross43_1;

	public GameObject Cross43_2;

	public GameObject Cross43_3;

	public GameObject Cross43_4;

	public GameObject Cross43_5;

	public GameObject Cross43_6;

	public GameObject Cross43_7;

	public GameObject Cross43_8;

	public GameObject Cross43_9;

	public GameObject SeaCross_1;

	public GameObject SeaCross_2;

	public GameObject SeaCross_3;

	public GameObject SeaCross_4;

	public GameObject SeaCross_5;

	public GameObject SeaCross_6;

	public GameObject SeaCross_7;

	public GameObject SeaCross_8;

	public GameObject SeaCross_9;

	public GameObject SeaCross_10;

	public GameObject SeaCross_11;

	public GameObject SeaCross_12;

	/// <summary>
	/// Set to 1 by Update when it freezes time for the current penalty sound; Gamjum and the
	/// release branch of Update set it back to 0, so each sound triggers the freeze at most once.
	/// </summary>
	public int gamjumkey = 0;

	/// <summary>
	/// Set to 1 when gamjumokwin dismisses the panel and back to 0 at the end of every Gamjum call;
	/// Update pauses audio only while it is 0.
	/// </summary>
	public int gamjumokchk = 0;

	public GearSwich imt3;

	public GameObject MainCar;

	public Rigidbody RGBDY;

	public int RGBDYChk = 0;

	public Text scoretext;

	/// <summary>
	/// Starting score: deductions subtract from it, disqualifications set it to 0, and nothing
	/// stops it from going below zero. For example, two code 1 penalties and one code 19 give 100 -
	/// 10 - 10 - 7 = 73.
	/// </summary>
	public int score = 100;

	public int num = 0;

	public int z = 0;

	public Text gamjumtxt;

	public Text gamjumtxt2;

	/// <summary>
	/// Result panel; Update freezes time only while it is active in the hierarchy.
	/// </summary>
	public GameObject PanelAnim;

	/// <summary>
	/// After a point deduction only ButtonCh is shown; after a disqualification ButtonCh2 and
	/// ButtonCh3 are shown; after codes 45 and 46 only ButtonCh3 is shown.
	/// </summary>
	public GameObject ButtonCh;

	public GameObject ButtonCh2;

	public GameObject ButtonCh3;

	public int CourseIn = 0;

	public int CourseOut = 0;

	public int CollName = 0;

	public int GvarIn = 0;

	public int GvarOut = 0;

	public int CRvarIn = 0;

	public int CRvarOut = 0;

	public int SpeedKey = 0;

	public int i = 0;

	public int doubleCRck1 = 0;

	public int doubleCRck2 = 0;

	public int doubleCRck3 = 0;

	/// <summary>
	/// In Navi2, NaviVar selects the voice set (1 Left, 2 Right, 3 Str, 4 Uturn), Navi2Var selects
	/// the image band variant (3 or 4), and a Navi2Var of 11 hides the image.
	/// </summary>
	public int NaviVar = 0;

	public int Navi2Var = 0;

	public int NoSkidding = 0;

	public SkiddingScript2 imt5;

	public GameObject navi2;

	/// <summary>
	/// The first six rects are bands 0.15 high spaced 0.16 apart, from y = 0.83 down to 0.03. Navi2
	/// assigns one to Navi2RawImg.uvRect so that only that slice of the texture is shown. uvRect7
	/// starts at y = 1, the top edge.
	/// </summary>
	public Rect uvRect1 = new Rect(0f, 0.83f, 1f, 0.15f);

	public Rect uvRect2 = new Rect(0f, 0.67f, 1f, 0.15f);

	public Rect uvRect3 = new Rect(0f, 0.51f, 1f, 0.15f);

	public Rect uvRect4 = new Rect(0f, 0.35f, 1f, 0.15f);

	public Rect uvRect5 = new Rect(0f, 0.19f, 1f, 0.15f);

	public Rect uvRect6 = new Rect(0f, 0.03f, 1f, 0.15f);

	public Rect uvRect7 = new Rect(0f, 1f, 1f, 0.15f);

	public RawImage Navi2RawImg;

	public int SafeZoneChk = 0;

	/// <summary>
	/// Only 300, 100 and 10 select a voice clip in Navi2; any other distance still updates and
	/// shows the image but plays nothing.
	/// </summary>
	public int NaviDistance = 0;

	public AudioSource Left_300;

	public AudioSource Left_100;

	public AudioSource Left_10;

	public AudioSource Right_300;

	public AudioSource Right_100;

	public AudioSource Right_10;

	public AudioSource Str_300;

	public AudioSource Str_100;

	public AudioSource Str_10;

	public AudioSource Uturn_300;

	public AudioSource Uturn_100;

	public AudioSource Uturn_10;

	public AudioSource gamjum;

	public AudioSource silkyuck;

	public AudioSource endment2;

	public AudioSource endment3;

	public AudioSource Button1;

	public AudioSource Button2;

	/// <summary>
	/// Keeps the device screen from dimming and switches to 1280x720 fullscreen before any Start
	/// runs.
	/// </summary>
	public virtual void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.SetResolution(1280, 720, true);
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// Polled every frame. The first check freezes time while a penalty sound plays. The second
	/// check, once the sound has ended, leaves time frozen and pauses all audio until the panel is
	/// dismissed.
	/// </summary>
	public virtual void Update()
	{
		// gamjumkey makes this fire only on the first frame of a sound, and only when the panel is
		// already up; Gamjum activates the panel before this runs.
		if (gamjum.isPlaying || silkyuck.isPlaying)
		{
			if (gamjumkey == 0 && PanelAnim.activeInHierarchy)
			{
				gamjumkey = 1;
				// A timeScale of 0 stops physics and scaled time, but AudioSource playback does
				// not follow timeScale. The sound therefore finishes and isPlaying eventually
				// turns false.
				Time.timeScale = 0f;
			}
		}
		// gamjumokchk == 0 means the panel has not been dismissed yet. Resetting gamjumkey makes
		// this branch run once per sound, and AudioListener.pause silences the scene until
		// gamjumokwin unpauses it.
		if (!gamjum.isPlaying && !silkyuck.isPlaying && gamjumkey == 1 && gamjumokchk == 0 && PanelAnim.activeInHierarchy)
		{
			gamjumkey = 0;
			Time.timeScale = 0f;
			AudioListener.pause = true;
		}
	}

	/// <summary>
	/// Chooses a prompt from the pair (NaviVar, Navi2Var), checked in order: left, right, U-turn
	/// and straight with variants 4 and 3, though U-turn has no variant 3. Each match sets the
	/// image band, shows navi2 and plays the clip for NaviDistance. Navi2RawImg must already be
	/// assigned, either in the inspector or by Main. Any other pair leaves the image and its
	/// visibility unchanged, except Navi2Var 11, which hides it.
	/// </summary>
	public virtual void Navi2()
	{
		if (NaviVar == 1 && Navi2Var == 4)
		{
			Navi2RawImg.uvRect = uvRect3;
			navi2.SetActive(true);
			if (NaviDistance == 300)
			{
				Left_300.Play();
			}
			else
			{
				if (NaviDistance == 100)
				{
					Left_100.Play();
				}
				else
				{
					if (NaviDistance == 10)
					{
						Left_10.Play();
					}
				}
			}
		}
		else
		{
			// Same left voice as the pair above but the lowest band, uvRect6.
			if (NaviVar == 1 && Navi2Var == 3)
			{
				Navi2RawImg.uvRect = uvRect6;
				navi2.SetActive(true);
				if (NaviDistance == 300)
				{
					Left_300.Play();
				}
				else
				{
					if (NaviDistance == 100)
					{
						Left_100.Play();
					}
					else
					{
						if (NaviDistance == 10)
						{
							Left_10.Play();
						}
					}
				}
			}
			else
			{
				// Right turns use bands 1 and 4, mirroring left turns on bands 3 and 6.
				if (NaviVar == 2 && Navi2Var == 4)
				{
					Navi2RawImg.uvRect = uvRect1;
					navi2.SetActive(true);
					if (NaviDistance == 300)
					{
						Right_300.Play();
					}
					else
					{
						if (NaviDistance == 100)
						{
							Right_100.Play();
						}
						else
						{
							if (NaviDistance == 10)
							{
								Right_10.Play();
							}
						}
					}
				}
				else
				{
					if (NaviVar == 2 && Navi2Var == 3)
					{
						Navi2RawImg.uvRect = uvRect4;
						navi2.SetActive(true);
						if (NaviDistance == 300)
						{
							Right_300.Play();
						}
						else
						{
							if (NaviDistance == 100)
							{
								Right_100.Play();
							}
							else
							{
								if (NaviDistance == 10)
								{
									Right_10.Play();
								}
							}
						}
					}
					else
					{
						// The U-turn prompt reuses uvRect3, the same band as left with variant 4;
						// only the voice differs.
						if (NaviVar == 4 && Navi2Var == 4)
						{
							Navi2RawImg.uvRect = uvRect3;
							navi2.SetActive(true);
							if (NaviDistance == 300)
							{
								Uturn_300.Play();
							}
							else
							{
								if (NaviDistance == 100)
								{
									Uturn_100.Play();
								}
								else
								{
									if (NaviDistance == 10)
									{
										Uturn_10.Play();
									}
								}
							}
						}
						else
						{
							// Straight uses uvRect2 for variant 4 and uvRect5 for variant 3.
							if (NaviVar == 3 && Navi2Var == 4)
							{
								Navi2RawImg.uvRect = uvRect2;
								navi2.SetActive(true);
								if (NaviDistance == 300)
								{
									Str_300.Play();
								}
								else
								{
									if (NaviDistance == 100)
									{
										Str_100.Play();
									}
									else
									{
										if (NaviDistance == 10)
										{
											Str_10.Play();
										}
									}
								}
							}
							else
							{
								if (NaviVar == 3 && Navi2Var == 3)
								{
									Navi2RawImg.uvRect = uvRect5;
									navi2.SetActive(true);
									if (NaviDistance == 300)
									{
										Str_300.Play();
									}
									else
									{
										if (NaviDistance == 100)
										{
											Str_100.Play();
										}
										else
										{
											if (NaviDistance == 10)
											{
												Str_10.Play();
											}
										}
									}
								}
								else
								{
									// Reached only when no direction pair matched, so Navi2Var 11
									// hides the image whatever NaviVar holds.
									if (Navi2Var == 11)
									{
										navi2.SetActive(false);
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Applies one violation or result code. The code arrives boxed as object and is matched by
	/// Boo's RuntimeServices.EqualityOperator, which compares numeric values rather than
	/// references. Nothing at all happens unless MainCar carries the tag "MainCar".
	/// </summary>
	public virtual void Gamjum(object num)
	{
		if (MainCar.CompareTag("MainCar"))
		{
			// Clearing the flag lets Update freeze time again for the sound started below, even if
			// a previous freeze was left pending.
			gamjumkey = 0;
			// Every code has its own independent if. Because num holds one value, at most one
			// branch runs. Deduction branches play gamjum, subtract points, refresh scoretext,
			// show only ButtonCh, open the panel and fill its texts.
			if (RuntimeServices.EqualityOperator(num, 1))
			{
				gamjum.Play();
				score -= 10;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(1);
			}
			// Disqualification branches play silkyuck, set the score to 0 and show ButtonCh2 and
			// ButtonCh3 instead of ButtonCh.
			if (RuntimeServices.EqualityOperator(num, 12))
			{
				silkyuck.Play();
				score = 0;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(false);
				ButtonCh2.gameObject.SetActive(true);
				ButtonCh3.gameObject.SetActive(true);
				PanelAnim.SetActive(true);
				gamjumwin(12);
			}
			if (RuntimeServices.EqualityOperator(num, 14))
			{
				gamjum.Play();
				score -= 5;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(14);
			}
			if (RuntimeServices.EqualityOperator(num, 15))
			{
				silkyuck.Play();
				score = 0;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(false);
				ButtonCh2.gameObject.SetActive(true);
				ButtonCh3.gameObject.SetActive(true);
				PanelAnim.SetActive(true);
				gamjumwin(15);
			}
			if (RuntimeServices.EqualityOperator(num, 16))
			{
				silkyuck.Play();
				score = 0;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(false);
				ButtonCh2.gameObject.SetActive(true);
				ButtonCh3.gameObject.SetActive(true);
				PanelAnim.SetActive(true);
				gamjumwin(16);
			}
			if (RuntimeServices.EqualityOperator(num, 17))
			{
				gamjum.Play();
				score -= 5;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(17);
			}
			if (RuntimeServices.EqualityOperator(num, 18))
			{
				silkyuck.Play();
				score = 0;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(false);
				ButtonCh2.gameObject.SetActive(true);
				ButtonCh3.gameObject.SetActive(true);
				PanelAnim.SetActive(true);
				gamjumwin(18);
			}
			if (RuntimeServices.EqualityOperator(num, 19))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(19);
			}
			if (RuntimeServices.EqualityOperator(num, 20))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(20);
			}
			if (RuntimeServices.EqualityOperator(num, 21))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(21);
			}
			if (RuntimeServices.EqualityOperator(num, 22))
			{
				gamjum.Play();
				score -= 5;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(22);
			}
			if (RuntimeServices.EqualityOperator(num, 23))
			{
				gamjum.Play();
				score -= 10;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(23);
			}
			if (RuntimeServices.EqualityOperator(num, 24))
			{
				gamjum.Play();
				score -= 10;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(24);
			}
			if (RuntimeServices.EqualityOperator(num, 25))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(25);
			}
			if (RuntimeServices.EqualityOperator(num, 26))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(26);
			}
			if (RuntimeServices.EqualityOperator(num, 28))
			{
				silkyuck.Play();
				score = 0;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(false);
				ButtonCh2.gameObject.SetActive(true);
				ButtonCh3.gameObject.SetActive(true);
				PanelAnim.SetActive(true);
				gamjumwin(28);
			}
			if (RuntimeServices.EqualityOperator(num, 29))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(29);
			}
			if (RuntimeServices.EqualityOperator(num, 30))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(30);
			}
			if (RuntimeServices.EqualityOperator(num, 31))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(31);
			}
			if (RuntimeServices.EqualityOperator(num, 32))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(32);
			}
			if (RuntimeServices.EqualityOperator(num, 33))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(33);
			}
			if (RuntimeServices.EqualityOperator(num, 34))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(34);
			}
			// When GvarOut is 701, code 35 produces no sound, deduction or panel.
			if (RuntimeServices.EqualityOperator(num, 35) && GvarOut != 701)
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(35);
			}
			if (RuntimeServices.EqualityOperator(num, 36))
			{
				silkyuck.Play();
				score = 0;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(false);
				ButtonCh2.gameObject.SetActive(true);
				ButtonCh3.gameObject.SetActive(true);
				PanelAnim.SetActive(true);
				gamjumwin(36);
			}
			if (RuntimeServices.EqualityOperator(num, 37))
			{
				silkyuck.Play();
				score = 0;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(false);
				ButtonCh2.gameObject.SetActive(true);
				ButtonCh3.gameObject.SetActive(true);
				PanelAnim.SetActive(true);
				gamjumwin(37);
			}
			if (RuntimeServices.EqualityOperator(num, 39))
			{
				gamjum.Play();
				score -= 5;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(39);
			}
			if (RuntimeServices.EqualityOperator(num, 40))
			{
				gamjum.Play();
				score -= 5;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(40);
			}
			if (RuntimeServices.EqualityOperator(num, 41))
			{
				gamjum.Play();
				score -= 3;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(41);
			}
			if (RuntimeServices.EqualityOperator(num, 42))
			{
				silkyuck.Play();
				score = 0;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(false);
				ButtonCh2.gameObject.SetActive(true);
				ButtonCh3.gameObject.SetActive(true);
				PanelAnim.SetActive(true);
				gamjumwin(42);
			}
			if (RuntimeServices.EqualityOperator(num, 43))
			{
				gamjum.Play();
				score -= 3;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(43);
			}
			if (RuntimeServices.EqualityOperator(num, 44))
			{
				gamjum.Play();
				score -= 5;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(44);
			}
			// Codes 45 and 46 are the final outcome. They play their own clip, redisplay the score
			// without changing it and offer only ButtonCh3. Their clips are not gamjum or
			// silkyuck, so Update never freezes time for them.
			if (RuntimeServices.EqualityOperator(num, 45))
			{
				endment2.Play();
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(false);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(true);
				PanelAnim.SetActive(true);
				gamjumwin(45);
			}
			if (RuntimeServices.EqualityOperator(num, 46))
			{
				endment3.Play();
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(false);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(true);
				PanelAnim.SetActive(true);
				gamjumwin(46);
			}
			if (RuntimeServices.EqualityOperator(num, 47))
			{
				silkyuck.Play();
				score = 0;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(false);
				ButtonCh2.gameObject.SetActive(true);
				ButtonCh3.gameObject.SetActive(true);
				PanelAnim.SetActive(true);
				gamjumwin(47);
			}
			// Code 5 deducts 7 and displays the message stored under code 2, whose label also
			// reads -7점.
			if (RuntimeServices.EqualityOperator(num, 5))
			{
				gamjum.Play();
				score -= 7;
				scoretext.text = score.ToString();
				ButtonCh.gameObject.SetActive(true);
				ButtonCh2.gameObject.SetActive(false);
				ButtonCh3.gameObject.SetActive(false);
				PanelAnim.SetActive(true);
				gamjumwin(2);
			}
			// Code 10 deducts 10 and plays the sound without opening the panel or setting texts.
			// Time freezes only if the panel is already active.
			if (RuntimeServices.EqualityOperator(num, 10))
			{
				gamjum.Play();
				score -= 10;
				scoretext.text = score.ToString();
			}
			// Runs for every call with the right tag, including unmatched codes, and re-arms the
			// audio pause in Update for the next penalty.
			gamjumokchk = 0;
		}
	}

	/// <summary>
	/// Writes the message into gamjumtxt and the short label into gamjumtxt2 for a code. Each label
	/// matches the deduction Gamjum applies: code 1 shows -10점 where Gamjum subtracts 10, and
	/// disqualification codes show 실격. An unmatched number leaves both texts as they were.
	/// </summary>
	public virtual void gamjumwin(object number)
	{
		if (RuntimeServices.EqualityOperator(number, 1))
		{
			gamjumtxt.text = "정지선 침범 감점입니다.";
			gamjumtxt2.text = "-10점";
		}
		if (RuntimeServices.EqualityOperator(number, 12))
		{
			gamjumtxt.text = "보행자 보호위반 실격입니다.";
			gamjumtxt2.text = "실 격";
		}
		if (RuntimeServices.EqualityOperator(number, 14))
		{
			gamjumtxt.text = "길가장자리구역 통행 감점입니다.";
			gamjumtxt2.text = "-5점";
		}
		if (RuntimeServices.EqualityOperator(number, 15))
		{
			gamjumtxt.text = "운전능력 부족으로 보행자도로 진입 실격입니다. ";
			gamjumtxt2.text = "실 격";
		}
		if (RuntimeServices.EqualityOperator(number, 16))
		{
			gamjumtxt.text = "중앙선 침범으로 실격입니다. ";
			gamjumtxt2.text = "실 격";
		}
		if (RuntimeServices.EqualityOperator(number, 17))
		{
			gamjumtxt.text = "다른 차로를 침범하여 통행함으로 감점입니다.";
			gamjumtxt2.text = "-5점";
		}
		if (RuntimeServices.EqualityOperator(number, 18))
		{
			gamjumtxt.text = "교통사고 발생으로 실격입니다.";
			gamjumtxt2.text = "실 격";
		}
		if (RuntimeServices.EqualityOperator(number, 19))
		{
			gamjumtxt.text = "주정차 차량의 옆쪽통과시 간격 미확보 감점입니다.";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 20))
		{
			gamjumtxt.text = "진로변경금지 장소에서 진로변경";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 21))
		{
			gamjumtxt.text = "제동구간초과 감점입니다. 제동을 여러번 나눠서 하세요";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 22))
		{
			gamjumtxt.text = "신호대기중 기어N(미중립) & 브레이크를 밟고 있지 않음";
			gamjumtxt2.text = "-5점";
		}
		if (RuntimeServices.EqualityOperator(number, 23))
		{
			gamjumtxt.text = "출발시간지연 감점입니다.";
			gamjumtxt2.text = "-10점";
		}
		if (RuntimeServices.EqualityOperator(number, 24))
		{
			gamjumtxt.text = "좌,우회전시 서행위반 감점입니다.";
			gamjumtxt2.text = "-10점";
		}
		if (RuntimeServices.EqualityOperator(number, 25))
		{
			gamjumtxt.text = "교차로내 좌회전 유도선 진입 감점입니다.";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 26))
		{
			gamjumtxt.text = "교차로내 우회전시  우측 가장자리로 붙지 않아 감점입니다.";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 28))
		{
			gamjumtxt.text = "지정최고속도 초과하여 실격입니다.";
			gamjumtxt2.text = "실격";
		}
		if (RuntimeServices.EqualityOperator(number, 29))
		{
			gamjumtxt.text = "방향전환신호 불이행 감점입니다.";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 30))
		{
			gamjumtxt.text = "방향전환신호 미중지 감점입니다.";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 31))
		{
			gamjumtxt.text = "유턴시 좌회전 신호 미시행 감점입니다.";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 32))
		{
			gamjumtxt.text = "진로변경시 변경신호 미시행 감점입니다.";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 33))
		{
			gamjumtxt.text = "방향지시등을 켜고 바로 차로 변경하지 마세요. 감점입니다.";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 34))
		{
			gamjumtxt.text = "진로변경 완료후 변경신호 미중지 감점입니다.";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 35))
		{
			gamjumtxt.text = "진로변경 과다로 감점입니다.";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 36))
		{
			gamjumtxt.text = "시험코스이탈 실격입니다.";
			gamjumtxt2.text = "실격";
		}
		if (RuntimeServices.EqualityOperator(number, 37))
		{
			gamjumtxt.text = "서행장소에서 지정된 속도 초과 실격입니다.";
			gamjumtxt2.text = "실격";
		}
		if (RuntimeServices.EqualityOperator(number, 39))
		{
			gamjumtxt.text = "출발신호 불이행 감점입니다.";
			gamjumtxt2.text = "-5점";
		}
		if (RuntimeServices.EqualityOperator(number, 40))
		{
			gamjumtxt.text = "출발신호 중지 불이행 감점입니다.";
			gamjumtxt2.text = "-5점";
		}
		if (RuntimeServices.EqualityOperator(number, 41))
		{
			gamjumtxt.text = "주차구획선 진입 감점입니다.";
			gamjumtxt2.text = "-3점";
		}
		if (RuntimeServices.EqualityOperator(number, 42))
		{
			gamjumtxt.text = "3분이내 주차라인 진입불가로 실격입니다. ";
			gamjumtxt2.text = "실 격";
		}
		if (RuntimeServices.EqualityOperator(number, 43))
		{
			gamjumtxt.text = "3분이내 주차 미완료 감점입니다.";
			gamjumtxt2.text = "-3점";
		}
		if (RuntimeServices.EqualityOperator(number, 44))
		{
			gamjumtxt.text = "종료후 주차방법위반 감점입니다. 엔진미정지, 주차브레이크, 기어P 확인하세요.";
			gamjumtxt2.text = "-5점";
		}
		// Codes 45 and 46 show the pass and fail result messages.
		if (RuntimeServices.EqualityOperator(number, 45))
		{
			gamjumtxt.text = "축하합니다. 합격입니다.";
			gamjumtxt2.text = "합격";
		}
		if (RuntimeServices.EqualityOperator(number, 46))
		{
			gamjumtxt.text = "아쉽습니다. 불합격입니다.";
			gamjumtxt2.text = "불합격";
		}
		if (RuntimeServices.EqualityOperator(number, 47))
		{
			gamjumtxt.text = "신호위반 실격입니다. ";
			gamjumtxt2.text = "실 격";
		}
		// Codes 2, 3 and 4 are only reached through this method. Gamjum maps code 5 to 2, and 3
		// and 4 are not passed by Gamjum.
		if (RuntimeServices.EqualityOperator(number, 2))
		{
			gamjumtxt.text = "진로변경금지 장소에서 진로변경";
			gamjumtxt2.text = "-7점";
		}
		if (RuntimeServices.EqualityOperator(number, 3))
		{
			gamjumtxt.text = "제한시간내 지시사항 불이행 감점입니다.";
			gamjumtxt2.text = "-5점";
		}
		if (RuntimeServices.EqualityOperator(number, 4))
		{
			gamjumtxt.text = "돌발상황 지시 불이행 감점입니다.";
			gamjumtxt2.text = "-15점";
		}
	}

	/// <summary>
	/// Closes the panel: plays the click, marks the panel dismissed, restores normal time and
	/// audio, and clears both texts. Resuming here undoes both the timeScale freeze and the
	/// AudioListener pause set in Update.
	/// </summary>
	public virtual void gamjumokwin()
	{
		Button1.Play();
		// Blocks the pause branch of Update if the penalty sound is still playing when the panel
		// is closed; Gamjum clears this flag for the next code.
		gamjumokchk = 1;
		Time.timeScale = 1f;
		AudioListener.pause = false;
		gamjumtxt.text = string.Empty;
		gamjumtxt2.text = string.Empty;
		PanelAnim.SetActive(false);
	}

	/// <summary>
	/// Sets checkScene and keyready on the GearSwich reference and caches the RawImage that Navi2
	/// writes its uvRect to.
	/// </summary>
	public virtual void Main()
	{
		imt3.checkScene = 0;
		imt3.keyready = 1;
		// navi2 must carry a RawImage; otherwise the cast yields null and Navi2 would fail on its
		// first uvRect assignment.
		Navi2RawImg = (RawImage) navi2.GetComponent(typeof(RawImage));
	}
}
