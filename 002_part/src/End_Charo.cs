/*
 * When a MainCar enters, sets imt3.endvar before calling EndInvoke. Main finds a GearSwich in the
 * scene.
 */
using System;
using UnityEngine;

[Serializable]
public class End_Charo : MonoBehaviour
{
	public GearSwich imt3;

	public void Start()
	{
	}

	public void Update()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "MainCar")
		{
			imt3.endvar = 1;
			imt3.EndInvoke();
		}
	}

	public void Main()
	{
		imt3 = (GearSwich)UnityEngine.Object.FindObjectOfType(typeof(GearSwich));
	}
}
