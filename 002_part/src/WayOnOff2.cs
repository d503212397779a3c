/*
 * Keeps WayOnOff active while the "MainCar" collider is inside this trigger, switching it on at
 * entry and off at exit.
 */
using System;

[Serializable]
public class WayOnOff2 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject WayOnOff;

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "MainCar")
		{
			WayOnOff.SetActive(true);
		}
	}

	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		if (other.tag == "MainCar")
		{
			WayOnOff.SetActive(false);
		}
	}
}
