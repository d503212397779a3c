/*
 * On entry, compares imt4.GvarIn with this collider's InColl code and calls imt4.Gamjum for each
 * matching pair; while inside, checks speed.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class StopLinecollider1 : MonoBehaviour
{
	public int InColl;
	public int OutColl;
	public SceneJuhang imt4;
	public CarControleScriptAndroid imt3;
	public virtual void OnTriggerEnter(Collider other)
	{
		imt4.i = 0;
		// Only for InColl 0 with one of these GvarIn values, and only above speed 30.
		if (InColl == 0 && imt4.GvarIn == 11 || (InColl == 0 && imt4.GvarIn == 14 || (InColl == 0 && imt4.GvarIn == 21 || (InColl == 0 && imt4.GvarIn == 23 || (InColl == 0 && imt4.GvarIn == 31 || (InColl == 0 && imt4.GvarIn == 34 || (InColl == 0 && imt4.GvarIn == 41 || InColl == 0 && imt4.GvarIn == 43)))))))
		{
			if (imt3.currentSpeed > 30)
			{
				imt4.Gamjum(24);
			}
		}
		// Each listed GvarIn value matches one InColl code.
		if (imt4.GvarIn == 11)
		{
			if (InColl == 112)
			{
				imt4.Gamjum(25);
			}
		}
		if (imt4.GvarIn == 21)
		{
			if (InColl == 113)
			{
				imt4.Gamjum(25);
			}
		}
		if (imt4.GvarIn == 31)
		{
			if (InColl == 114)
			{
				imt4.Gamjum(25);
			}
		}
		if (imt4.GvarIn == 41)
		{
			if (InColl == 111)
			{
				imt4.Gamjum(25);
			}
		}
		if (imt4.GvarIn == 14)
		{
			if (InColl == 211)
			{
				imt4.Gamjum(26);
			}
		}
		if (imt4.GvarIn == 23)
		{
			if (InColl == 212)
			{
				imt4.Gamjum(26);
			}
		}
		if (imt4.GvarIn == 34)
		{
			if (InColl == 213)
			{
				imt4.Gamjum(26);
			}
		}
		if (imt4.GvarIn == 43)
		{
			if (InColl == 214)
			{
				imt4.Gamjum(26);
			}
		}
	}
	public virtual void OnTriggerStay(Collider other)
	{
		// Runs every physics step inside the trigger, so Gamjum(28) can repeat.
		if (imt3.currentSpeed > 70)
		{
			imt4.Gamjum(28);
		}
		if (imt3.currentSpeed > 30 && imt4.SafeZoneChk == 1)
		{
			// Clearing first limits Gamjum(37) to one call until SafeZoneChk is 1 again.
			imt4.SafeZoneChk = 0;
			imt4.Gamjum(37);
		}
	}
	public virtual void Main()
	{
	}
}
