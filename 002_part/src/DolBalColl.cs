/*
 * Sets imt3.DolBalVar to 1 on any entry, but only if it is still 0 and DolBalChk equals
 * imt3.randomvar.
 */
using System;
using UnityEngine;

[Serializable]
public class DolBalColl : MonoBehaviour
{
	public GearSwich imt3;

	public int DolBalChk = 0;

	public void OnTriggerExit(Collider other)
	{
	}

	public void OnTriggerStay(Collider other)
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (imt3.DolBalVar == 0 && DolBalChk == imt3.randomvar)
		{
			imt3.DolBalVar = 1;
		}
	}
}
