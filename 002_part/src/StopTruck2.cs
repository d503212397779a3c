/*
 * Calls imt4.Gamjum(19) when the "MainCar" collider enters and CollName is 333; other values do
 * nothing.
 */
using System;

[Serializable]
public class StopTruck2 : UnityEngine.MonoBehaviour
{
	public int CollName;

	public SceneJuhang imt4;

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "MainCar")
		{
			if (CollName == 333)
			{
				imt4.Gamjum(19);
			}
		}
	}
}
