/*
 * When a MainCar enters, it may call gamjumwin(41) and play imt3.gamjum. It always calls
 * imt3.EndInvoke after 2 s.
 */
using System;
using UnityEngine;

[Serializable]
public class EndCol2 : MonoBehaviour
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
			// With lights limited to 0 and 1, only arrowlight1 0 with arrowlight2 1 skips this.
			if ((imt3.arrowlight2 == 0 && imt3.arrowlight1 == 0) || (imt3.arrowlight2 == 1 && imt3.arrowlight1 == 1) || imt3.arrowlight1 == 1)
			{
				imt3.gamjumwin(41);
				imt3.gamjum.Play();
			}
			Invoke("EndChk", 2f);
		}
	}

	public void EndChk()
	{
		imt3.EndInvoke();
	}
}
