/*
 * Hides Water while a collider tagged "MainCar" or "FreeJuhang" is inside this trigger, and shows
 * it again on exit.
 */
using System;

[Serializable]
public class WaterCollider : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Water;

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.CompareTag("MainCar") || other.CompareTag("FreeJuhang"))
		{
			Water.SetActive(false);
		}
	}

	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		if (other.CompareTag("MainCar") || other.CompareTag("FreeJuhang"))
		{
			Water.SetActive(true);
		}
	}
}
