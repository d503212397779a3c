/*
 * Flags the "MainCar" collider's presence in this trigger on imt4.SafeZoneChk and notifies imt3
 * when it leaves.
 */
using System;

[Serializable]
public class SafeZoneEnt : UnityEngine.MonoBehaviour
{
	public SceneJuhang imt4;

	public GearSwich imt3;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "MainCar")
		{
			if (imt4.SafeZoneChk == 0)
			{
				imt4.SafeZoneChk = 1;
			}
		}
	}

	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		if (other.tag == "MainCar")
		{
			// The 1-to-0 guard makes SchoolMessage2 fire once per entry, not on every exit.
			if (imt4.SafeZoneChk == 1)
			{
				imt4.SafeZoneChk = 0;
				imt3.SchoolMessage2();
			}
		}
	}
}
