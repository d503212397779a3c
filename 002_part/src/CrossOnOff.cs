/*
 * When any collider enters, moves each assigned car-pack "From" object onto the position and
 * rotation of its "To" object. It then places one crossing object at CrossOpenOn.
 */
using System;
using UnityEngine;

[Serializable]
public class CrossOnOff : MonoBehaviour
{
	public GameObject CarPack_X_From;

	public GameObject CarPack_X_To;

	public GameObject CarPack_Y_From;

	public GameObject CarPack_Y_To;

	public GameObject CarPack_R1_From;

	public GameObject CarPack_R1_To;

	public GameObject CarPack_R2_From;

	public GameObject CarPack_R2_To;

	public GameObject CrossMain_4Way;

	public GameObject CrossMain_3_2Way;

	public GameObject CrossMain_4_2Way;

	public GameObject CrossMain_4Way_OFF;

	public GameObject CrossMain_3_2Way_OFF;

	public GameObject CrossMain_4_2Way_OFF;

	public GameObject CrossOpenOn;

	public GameObject CrossOpenOff1;

	public void OnTriggerEnter(Collider other)
	{
		// Only the "To" reference is null-checked, so a pack with a "To" set also needs its "From"
		// set.
		if (CarPack_X_To != null)
		{
			CarPack_X_From.transform.position = CarPack_X_To.transform.position;
			CarPack_X_From.transform.rotation = CarPack_X_To.transform.rotation;
		}
		if (CarPack_Y_To != null)
		{
			CarPack_Y_From.transform.position = CarPack_Y_To.transform.position;
			CarPack_Y_From.transform.rotation = CarPack_Y_To.transform.rotation;
		}
		if (CarPack_R1_To != null)
		{
			CarPack_R1_From.transform.position = CarPack_R1_To.transform.position;
			CarPack_R1_From.transform.rotation = CarPack_R1_To.transform.rotation;
		}
		if (CarPack_R2_To != null)
		{
			CarPack_R2_From.transform.position = CarPack_R2_To.transform.position;
			CarPack_R2_From.transform.rotation = CarPack_R2_To.transform.rotation;
		}
		// The else-if chain moves only the first assigned crossing, in the order 4Way, 3_2Way,
		// 4_2Way.
		if (CrossMain_4Way != null)
		{
			CrossMain_4Way.transform.position = CrossOpenOn.transform.position;
			CrossMain_4Way.transform.rotation = CrossOpenOn.transform.rotation;
		}
		else if (CrossMain_3_2Way != null)
		{
			CrossMain_3_2Way.transform.position = CrossOpenOn.transform.position;
			CrossMain_3_2Way.transform.rotation = CrossOpenOn.transform.rotation;
		}
		else if (CrossMain_4_2Way != null)
		{
			CrossMain_4_2Way.transform.position = CrossOpenOn.transform.position;
			CrossMain_4_2Way.transform.rotation = CrossOpenOn.transform.rotation;
		}
	}
}
