/*
 * Cycles three objects, keeping only one active: HidenSignLeft_R_Left for 20 s, then
 * HidenSignLeft_Y for 4 s, then HidenSignLeft_R for 40 s, a 64-second loop. OnEnable starts at the
 * beginning of the R_Left state.
 */
using UnityEngine;

[System.Serializable]
public class SignLightAni_3Way_L : MonoBehaviour
{
	public GameObject HidenSignLeft_R_Left;
	public GameObject HidenSignLeft_Y;
	public GameObject HidenSignLeft_R;
	public float mytimerSign = 3;
	public float vPos = 0;
	
	public void OnEnable(){
		mytimerSign = 20;
		vPos = 0.125f;
		HidenSignLeft_R_Left.SetActive(true);
		HidenSignLeft_Y.SetActive(false);
		HidenSignLeft_R.SetActive(false);
	}
	
	public void Update () {

		mytimerSign -= Time.deltaTime;
		
		if(mytimerSign >=0)
			return;
		
		// The vPos values here only tag states; nothing uses them as texture offsets.
		if(vPos ==0.125f)
		{
			vPos = 0.415f;
			mytimerSign = 4;
			HidenSignLeft_R_Left.SetActive(false);
			HidenSignLeft_Y.SetActive(true);
			HidenSignLeft_R.SetActive(false);
		}
		else if(vPos == 0.415f)
		{
			vPos = 0.71f;
			mytimerSign = 40;
			HidenSignLeft_R_Left.SetActive(false);
			HidenSignLeft_Y.SetActive(false);
			HidenSignLeft_R.SetActive(true);
		}
		else if(vPos == 0.71f)
		{
			vPos = 0.125f;
			mytimerSign = 20;
			HidenSignLeft_R_Left.SetActive(true);
			HidenSignLeft_Y.SetActive(false);
			HidenSignLeft_R.SetActive(false);
		}
	}
}
