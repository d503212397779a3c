/*
 * Calls imt3.gamjumwin(21) and plays silkyuck 0.1 s after a Wheel-tagged collider enters.
 */
using UnityEngine;

[System.Serializable]
public class StonTuchiColl : MonoBehaviour {
	public GearSwich imt3;
	
	void OnTriggerEnter (Collider other) {
		if(other.tag == "Wheel") {
			Invoke("seclate", 0.1f);
		}
	}
	
	void seclate(){
		imt3.gamjumwin(21);
		imt3.silkyuck.Play();
	}

}
