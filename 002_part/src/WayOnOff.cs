/*
 * When the "MainCar" collider enters, makes WayOn active and WayOff inactive; nothing is undone on
 * exit.
 */
using System;

[Serializable]
public class WayOnOff : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject WayOn;

	public UnityEngine.GameObject WayOff;

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "MainCar")
		{
			if (!WayOn.activeInHierarchy)
			{
				WayOn.SetActive(true);
			}
			if (WayOff.activeInHierarchy)
			{
				WayOff.SetActive(false);
			}
		}
	}
}
