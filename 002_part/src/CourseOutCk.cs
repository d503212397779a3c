/*
 * Records an entry number and an exit number in imt4.CourseIn and imt4.CourseOut. Once both are
 * set, it checks the pair against imt4.NaviVar and calls imt4.Gamjum(36) when the exit is not the
 * one allowed.
 */
using System;
using UnityEngine;

[Serializable]
public class CourseOutCk : MonoBehaviour
{
	public SceneJuhang imt4;

	public int CollInN = 0;

	public int CollOutN = 0;

	public void OnTriggerEnter(Collider other)
	{
		// Each collider writes only its nonzero number, so an entry collider and an exit collider
		// together fill the pair.
		if (CollInN != 0)
		{
			imt4.CourseIn = CollInN;
		}
		if (CollOutN != 0)
		{
			imt4.CourseOut = CollOutN;
		}
		// This runs before the zero guard, and a 5/5 pair matches none of the checks below.
		if (imt4.CourseIn == 5 && imt4.CourseOut == 5 && imt4.NaviVar != 4)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 0 || imt4.CourseOut == 0)
		{
			return;
		}
		// For NaviVar 1, 2 and 3, the allowed exits are: entry 1 allows 2, 4 and 3; entry 2 allows
		// 3, 1 and 4; entry 3 allows 4, 2 and 1; entry 4 allows 1, 3 and 2. NaviVar 4 calls
		// Gamjum(36) for any entry from 1 to 4. Example: entry 2 with NaviVar 1 and exit 1 makes
		// the call.
		if (imt4.CourseIn == 1 && imt4.NaviVar == 1 && imt4.CourseOut != 2)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 1 && imt4.NaviVar == 2 && imt4.CourseOut != 4)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 1 && imt4.NaviVar == 3 && imt4.CourseOut != 3)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 1 && imt4.NaviVar == 4)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 2 && imt4.NaviVar == 1 && imt4.CourseOut != 3)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 2 && imt4.NaviVar == 2 && imt4.CourseOut != 1)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 2 && imt4.NaviVar == 3 && imt4.CourseOut != 4)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 2 && imt4.NaviVar == 4)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 3 && imt4.NaviVar == 1 && imt4.CourseOut != 4)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 3 && imt4.NaviVar == 2 && imt4.CourseOut != 2)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 3 && imt4.NaviVar == 3 && imt4.CourseOut != 1)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 3 && imt4.NaviVar == 4)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 4 && imt4.NaviVar == 1 && imt4.CourseOut != 1)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 4 && imt4.NaviVar == 2 && imt4.CourseOut != 3)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 4 && imt4.NaviVar == 3 && imt4.CourseOut != 2)
		{
			imt4.Gamjum(36);
		}
		if (imt4.CourseIn == 4 && imt4.NaviVar == 4)
		{
			imt4.Gamjum(36);
		}
	}

	public void OnTriggerExit(Collider other)
	{
		// Clears both only after an exit is recorded, so leaving an entry collider keeps CourseIn.
		if (imt4.CourseOut != 0)
		{
			imt4.CourseOut = 0;
			imt4.CourseIn = 0;
		}
	}
}
