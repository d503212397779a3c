/*
 * Plays imt3.gamjum and calls gamjumwin(14) when any collider enters, at most once per 10 seconds.
 */
using System;

[Serializable]
public class YellowLineColl : UnityEngine.MonoBehaviour
{
	public GearSwich imt3;

	public int seclate5;

	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
	}

	public virtual void OnTriggerStay(UnityEngine.Collider other)
	{
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		// seclate5 stays 1 during the 10 s lock, and the invoked seclate clears it.
		if (seclate5 == 0)
		{
			seclate5 = 1;
			imt3.gamjum.Play();
			imt3.gamjumwin(14);
			Invoke("seclate", 10f);
		}
	}

	public virtual void seclate()
	{
		seclate5 = 0;
	}
}
