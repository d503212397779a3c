/*
 * Sets imt3.endboxc to 1 when the "MainCar" collider enters. Main fills imt3 with the GearSwich
 * that FindObjectOfType returns.
 */
using System;

[Serializable]
public class endboxcollider : UnityEngine.MonoBehaviour
{
	public GearSwich imt3;

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "MainCar")
		{
			imt3.endboxc = 1;
		}
	}

	public virtual void Main()
	{
		imt3 = (GearSwich)(UnityEngine.Object.FindObjectOfType(typeof(GearSwich)));
	}
}
