/*
 * Runs the same staged indicator check as StartCol, but keeps the stage in imt3.z and calls
 * imt3.gamjumwin. Stages stop at 3: leaving at 0 checks the indicators, the first entry may show
 * the left-indicator prompt and play bbic, and the second calls gamjumwin(40) if the left light is
 * still on.
 */
using UnityEngine;

[System.Serializable]
public class StartColGinung : MonoBehaviour {

	// Use this for initialization
	public GearSwich imt3;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(imt3.z == 2)
			if(imt3.arrowlight1 == 0)
				if(imt3.pointer11.activeInHierarchy){
					imt3.helptext.text = "";
					imt3.HelpTextAni.speed = 1;
					imt3.HelpTextAni.Play(0);
					imt3.pointer11.SetActive(false);
				}
	}
	
	void OnTriggerExit (Collider other) {
		// There is no tag check, so any collider schedules a check; the z guards make extra calls
		// do nothing.
		Invoke("StartLightChk", 0.1f);
	}
	
	void OnTriggerEnter (Collider other) {
		Invoke("StartLightChk2", 0.1f);
	}
	
	void StartLightChk () {
		if(imt3.z == 0) {
			if(imt3.arrowlight2 == 0 && imt3.arrowlight1 == 0) imt3.gamjumwin(39);
			else if(imt3.arrowlight2 == 1 && imt3.arrowlight1 == 1) imt3.gamjumwin(39);
			else if(imt3.arrowlight2 == 1) imt3.gamjumwin(39);
			imt3.z = 1;
		}
	}
	
	void StartLightChk2 () {
		if(imt3.z == 1) {
			if(imt3.arrowlight1 == 1) {
				imt3.helptext.text = "좌측 방향지시등을 꺼주세요.";
				imt3.HelpTextAni.speed = 1;
				imt3.HelpTextAni.Play(0);
				imt3.pointer11.SetActive(true);
				imt3.bbic.Play();
			}
			imt3.z = 2;
		}
		else if(imt3.z == 2) {
			if(imt3.arrowlight1 == 1) {
				imt3.gamjumwin(40);
				imt3.helptext.text = "";
				imt3.pointer11.SetActive(false);
				
			}
			imt3.helptext.text = "";
			imt3.pointer11.SetActive(false);
			imt3.z = 3;
		}
		
		
	}
	
}
