/*
 * Checks turn-indicator use of the object tagged MainCar as it leaves and re-enters this trigger,
 * with imt4.z as a shared stage counter. Leaving at stage 0 and each later entry schedule a check
 * 0.1 s later. Each check reads imt3's indicator flags, may call imt4.Gamjum, and advances z one
 * step, up to 5. At stage 2, Update clears the left-indicator prompt as soon as that light goes
 * off.
 */
using UnityEngine;

[System.Serializable]
public class StartCol : MonoBehaviour {

	// Use this for initialization
	public SceneJuhang imt4;
	public GearSwich imt3;
	public CarControleScriptAndroid imt;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(imt4.z == 2)
			if(imt3.arrowlight1 == 0)
				if(imt3.pointer11.activeInHierarchy){
					imt3.helptext.text = "";
					imt3.HelpTextAni.speed = 1;
					imt3.HelpTextAni.Play(0);
					imt3.pointer11.SetActive(false);
				}
	}
	
	void OnTriggerExit (Collider other) {
		if(other.tag == "MainCar")
			Invoke("StartLightChk", 0.1f);
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.tag == "MainCar")
			Invoke("StartLightChk2", 0.1f);
	}
	
	void StartLightChk () {
		if(imt4.z == 0) {
			// With 0/1 flags, Gamjum(39) is skipped only when the left light is on and the right
			// is off.
			if(imt3.arrowlight2 == 0 && imt3.arrowlight1 == 0) imt4.Gamjum(39);
			else if(imt3.arrowlight2 == 1 && imt3.arrowlight1 == 1) imt4.Gamjum(39);
			else if(imt3.arrowlight2 == 1) imt4.Gamjum(39);
			imt4.z = 1;
		}
	}
	
	void StartLightChk2 () {
		if(imt4.z == 1) {
			if(imt3.arrowlight1 == 1) {
				imt3.helptext.text = "좌측 방향지시등을 꺼주세요.";
				imt3.HelpTextAni.speed = 1;
				imt3.HelpTextAni.Play(0);
				imt3.pointer11.SetActive(true);
			}
			imt4.z = 2;
		}
		else if(imt4.z == 2) {
			// If the left light is still on at the next entry, Gamjum(40) is called; the prompt is
			// cleared either way.
			if(imt3.arrowlight1 == 1) {
				imt4.Gamjum(40);
				imt3.helptext.text = "";
				imt3.pointer11.SetActive(false);
				
			}
			imt3.helptext.text = "";
			imt3.pointer11.SetActive(false);
			imt4.z = 3;
		}
		else if(imt4.z == 3) {
			// Stage 3 expects the right light on and the left off; otherwise Gamjum(29) is called
			// unless arrowRChk is 1.
			if(imt3.arrowlight1 == 1 || imt3.arrowlight2 == 0) 
				if (imt3.arrowRChk != 1)
				{
				    imt4.Gamjum(29);
				}
			imt4.z = 4;
		}
		else if(imt4.z == 4) {
			// Once z is 5, no branch matches, so further entries do nothing.
			if(imt3.arrowlight2 == 1 && imt3.arrowlight1 == 0) imt3.allowlightSW2();
			imt4.z = 5;
		}
	}
	
}
