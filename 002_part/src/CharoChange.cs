/*
 * Scores lane changes between trigger zones, each numbered by CharoColl. Entering records the zone
 * number in imt4 and compares it with imt4.CRvarOut, the zone last exited. When they differ, it
 * checks imt5's arrow lights, arrow flags and arrow timers, then calls imt4.Gamjum with 32 or 33
 * or schedules CharoC, which may later pass 34. A three-slot history of entered numbers and
 * imt4.i, the exit count, feed DoubleCk, which passes 35. Exiting cancels this instance's pending
 * CharoC calls.
 */
using System;
using UnityEngine;

[Serializable]
public class CharoChange : MonoBehaviour
{
	public int CharoColl = 0;

	public SceneJuhang imt4;

	public CarControleScriptAndroid imt3;

	public GearSwich imt5;

	public float mytimer6 = 1f;

	public int CancelIvk = 0;

	public bool Tvar = false;

	public float mytimer62 = 4f;

	public int k = 0;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		imt4.CRvarIn = CharoColl;
		// Shifts the history, skipping slots below 1. After entering zones 1, 2 and then 3,
		// doubleCRck1 is 3, doubleCRck2 is 2 and doubleCRck3 is 1.
		if (imt4.doubleCRck2 >= 1)
		{
			imt4.doubleCRck3 = imt4.doubleCRck2;
		}
		if (imt4.doubleCRck1 >= 1)
		{
			imt4.doubleCRck2 = imt4.doubleCRck1;
		}
		imt4.doubleCRck1 = imt4.CRvarIn;
		if (imt4.CRvarIn != imt4.CRvarOut)
		{
			// Runs after 2 s even if the car has already left, because exiting cancels only
			// CharoC.
			Invoke("DoubleCk", 2f);
			// A CRvarOut of 0 blocks every check in this block, so nothing is judged until some
			// zone has been exited.
			if ((imt4.CRvarIn - imt4.CRvarOut > 0 && imt5.arrowlight2 == 0 && imt4.CRvarOut != 0 && imt4.GvarOut != 701) || (imt4.CRvarIn - imt4.CRvarOut > 0 && imt5.arrowlight1 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701))
			{
				if (!(imt5.arrowRChk == 1))
				{
					imt4.Gamjum(32);
				}
			}
			if ((imt4.CRvarIn - imt4.CRvarOut < 0 && imt5.arrowlight1 == 0 && imt4.CRvarOut != 0 && imt4.GvarOut != 701) || (imt4.CRvarIn - imt4.CRvarOut < 0 && imt5.arrowlight2 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701))
			{
				if (!(imt5.arrowLChk == 1))
				{
					imt4.Gamjum(32);
				}
			}
			// If the arrow timer is at or above 0, this calls Gamjum(33) and rechecks after 7 s.
			// At or below 0, the later branch schedules CharoC at 10 s and 17 s instead. At
			// exactly 0, both branches run.
			if (imt4.CRvarIn - imt4.CRvarOut > 0 && !(imt5.mytimerArrow2 < 0f) && imt5.arrowlight2 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701)
			{
				imt4.Gamjum(33);
				Invoke("CharoC", 7f);
			}
			if (imt4.CRvarIn - imt4.CRvarOut < 0 && !(imt5.mytimerArrow1 < 0f) && imt5.arrowlight1 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701)
			{
				imt4.Gamjum(33);
				Invoke("CharoC", 7f);
			}
			if (imt4.CRvarIn - imt4.CRvarOut > 0 && !(imt5.mytimerArrow2 > 0f) && imt5.arrowlight2 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701)
			{
				Invoke("CharoC", 10f);
				Invoke("CharoC", 17f);
			}
			if (imt4.CRvarIn - imt4.CRvarOut < 0 && !(imt5.mytimerArrow1 > 0f) && imt5.arrowlight1 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701)
			{
				Invoke("CharoC", 10f);
				Invoke("CharoC", 17f);
			}
		}
		// This is checked on every entry. Uturn clears GvarOut after 5 s, so later entries are
		// judged again.
		if (imt4.GvarOut == 701)
		{
			Invoke("Uturn", 5f);
		}
	}

	public void CharoC()
	{
		// Passes 34 only if, when it runs, a lit arrow's timer has fallen to -10 or below and
		// CollName is 0.
		if ((!(imt5.mytimerArrow1 > -10f) && imt5.arrowlight1 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701 && imt4.CollName == 0) || (!(imt5.mytimerArrow2 > -10f) && imt5.arrowlight2 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701 && imt4.CollName == 0))
		{
			imt4.Gamjum(34);
		}
	}

	public void Uturn()
	{
		imt4.GvarOut = 0;
	}

	public void DoubleCk()
	{
		// Needs at least two counted exits. With the history 3, 2, 1, k is 1 - 3 = -2, so
		// Gamjum(35) is called and the count is reset.
		if (imt4.i >= 2)
		{
			k = Mathf.Abs(imt4.doubleCRck3) - Mathf.Abs(imt4.doubleCRck1);
			if (Mathf.Abs(k) == 2)
			{
				imt4.Gamjum(35);
				imt4.i = 0;
			}
		}
	}

	public void OnTriggerStay(Collider other)
	{
		// After a single exit, i is reset once 4 s in total have been spent inside this zone. The
		// countdown keeps its remainder between stays.
		if (imt4.i == 1)
		{
			mytimer62 -= Time.deltaTime;
			if (!(mytimer62 > 0f))
			{
				imt4.i = 0;
				mytimer62 = 4f;
			}
		}
	}

	public void OnTriggerExit(Collider other)
	{
		// Sets the number that the next entry compares against.
		imt4.CRvarOut = CharoColl;
		CancelInvoke("CharoC");
		imt4.i = imt4.i + 1;
	}
}
