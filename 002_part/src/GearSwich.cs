/*
 * Tracks a driving test's dashboard: the ignition key, the parking brake, the turn signals and the
 * lever. Every frame it copies the lever's reverse position into whichever of the two car scripts
 * is linked. It runs the sudden-stop check, where DolBalVar set to 1 from outside plays a warning
 * and gives the driver two seconds to brake. It also keeps the score, which gamjumwin lowers by
 * code and EndInvoke turns into one pass or fail message.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class GearSwich : MonoBehaviour
{
	public Slider slider;

	public GameObject GearMessage;

	public AudioSource carenginAudio;

	public AudioSource gamjum;

	public AudioSource silkyuck;

	public AudioSource bbic;

	public GameObject pointer11;

	public Text helptext;

	public Animator HelpTextAni;

	public SceneJuhang imt4;

	public CarControleScriptAndroid imt3;

	public CarControleScriptAndroid2 imt2;

	public int score = 100;

	public int keyswnum = 0;

	public int sidegearswnum = 0;

	public int breakon = 0;

	public int checkScene = 1;

	public int keyready = 1;

	public int arrowlight1 = 0;

	public int arrowlight2 = 0;

	public int arrowLChk = 0;

	public int arrowRChk = 0;

	public float mytimerArrow1 = 0f;

	public float mytimerArrow2 = 0f;

	public int DolBalVar = 0;

	public int randomvar = 0;

	public int endvar = 0;

	public int endboxc = 0;

	public int z = 0;

	private int endchk = 0;

	public virtual void Start()
	{
		// Random.Range with ints excludes the upper bound, so randomvar is 1, 2 or 3.
		randomvar = UnityEngine.Random.Range(1, 4);
	}

	public virtual void Update()
	{
		// The lever also moves between N and D without the brake, so the car follows it every frame.
		updategear();
		if (arrowlight1 == 1)
		{
			mytimerArrow1 -= Time.deltaTime;
		}
		if (arrowlight2 == 1)
		{
			mytimerArrow2 -= Time.deltaTime;
		}
		// DolBalVar: 1 set by DolBalColl, 2 waiting for the brake, 3 done.
		if (DolBalVar == 1)
		{
			DolBalVar = 2;
			bbic.Play();
			helptext.text = "돌발상황입니다. 즉시 정지하세요.";
			HelpTextAni.speed = 1;
			HelpTextAni.Play(0);
			// DolBalChk deducts two seconds later unless Update has first moved DolBalVar to 3 in
			// a frame where breakon was 1.
			Invoke("DolBalChk", 2f);
		}
		if (DolBalVar == 2 && breakon == 1)
		{
			DolBalVar = 3;
		}
	}

	public virtual void DolBalChk()
	{
		if (DolBalVar == 2)
		{
			DolBalVar = 3;
			gamjum.Play();
			gamjumwin(4);
		}
	}

	public virtual void keysw()
	{
		// With keyready other than 1 the key does nothing, and only switching on plays the engine
		// sound.
		if (keyready == 1)
		{
			if (keyswnum == 0)
			{
				keyswnum = 1;
				carenginAudio.Play();
			}
			else
			{
				keyswnum = 0;
			}
		}
	}

	public virtual void sidegearsw()
	{
		if (sidegearswnum == 0)
		{
			sidegearswnum = 1;
		}
		else
		{
			sidegearswnum = 0;
		}
	}

	public virtual void updategear()
	{
		int reverse = 0;
		// Only lever value 1 counts as reverse; any other value, such as 3, gives 0.
		if (slider.value == 1)
		{
			reverse = 1;
		}
		if (imt3 != null)
		{
			imt3.gearRwork = reverse;
		}
		if (imt2 != null)
		{
			imt2.gearRwork = reverse;
		}
	}

	public virtual void allowlightSW()
	{
		if (arrowlight1 == 0)
		{
			arrowlight1 = 1;
			mytimerArrow1 = 3f;
		}
		else
		{
			arrowlight1 = 0;
		}
		// Either switch clears the other signal, so at most one is lit, and pressing the lit one
		// again turns it off.
		arrowlight2 = 0;
	}

	public virtual void allowlightSW2()
	{
		if (arrowlight2 == 0)
		{
			arrowlight2 = 1;
			mytimerArrow2 = 3f;
		}
		else
		{
			arrowlight2 = 0;
		}
		arrowlight1 = 0;
	}

	/// <summary>
	/// Unlisted codes leave score and text unchanged but still replay the animation; 48 sets the
	/// score to 0, and 45 and 46 only show the verdict.
	/// </summary>
	public virtual void gamjumwin(int number)
	{
		if (number == 4)
		{
			score -= 15;
			helptext.text = "돌발상황 지시 불이행 감점입니다.";
		}
		if (number == 14)
		{
			score -= 5;
			helptext.text = "길가장자리구역 통행 감점입니다.";
		}
		if (number == 19)
		{
			score -= 7;
			helptext.text = "주정차 차량의 옆쪽통과시 간격 미확보 감점입니다.";
		}
		if (number == 21)
		{
			score -= 7;
			helptext.text = "제동구간초과 감점입니다. 제동을 여러번 나눠서 하세요";
		}
		if (number == 39)
		{
			score -= 5;
			helptext.text = "출발신호 불이행 감점입니다.";
		}
		if (number == 40)
		{
			score -= 5;
			helptext.text = "출발신호 중지 불이행 감점입니다.";
		}
		if (number == 41)
		{
			score -= 3;
			helptext.text = "주차구획선 진입 감점입니다.";
		}
		if (number == 45)
		{
			helptext.text = "축하합니다. 합격입니다.";
		}
		if (number == 46)
		{
			helptext.text = "아쉽습니다. 불합격입니다.";
		}
		if (number == 48)
		{
			score = 0;
			helptext.text = "교통사고 발생으로 실격입니다.";
		}
		if (number == 49)
		{
			score -= 10;
			helptext.text = "앞차와의 안전거리 미확보 감점입니다.";
		}
		HelpTextAni.speed = 1;
		HelpTextAni.Play(0);
	}

	public virtual void EndInvoke()
	{
		// endchk lets the verdict happen only once, however often this is called.
		if (endchk == 0)
		{
			endchk = 1;
			if (checkScene == 0)
			{
				if (imt4.score >= 70)
				{
					imt4.Gamjum(45);
				}
				else
				{
					imt4.Gamjum(46);
				}
			}
			else
			{
				// A pass needs both: a score of 85 with endboxc 0 still gives 46.
				if (score >= 80 && endboxc == 1)
				{
					gamjumwin(45);
				}
				else
				{
					gamjumwin(46);
				}
			}
		}
	}

	public virtual void SchoolMessage2()
	{
		helptext.text = "어린이 보호구역이 끝났습니다.";
		HelpTextAni.speed = 1;
		HelpTextAni.Play(0);
	}
}
