/*
 * Shows one of three light objects at a time, stepping red, then left-turn green for 20 s, then
 * yellow for 4 s, then red for 72 s. vPos serves only as the state tag. OnEnable starts on red
 * with 48 s.
 */
using UnityEngine;

[System.Serializable]
public class SignLightAniDONGSI1 : MonoBehaviour
{
	public GameObject Ilban_R;
	public GameObject Ilban_Y;
	public GameObject Dongsi_Left_G;
	public float mytimerSign = 3;
	public float vPos = 0;
	
	public void OnEnable(){
		vPos = 0.78f;
		mytimerSign = 48;
		Ilban_R.SetActive(true);
		Ilban_Y.SetActive(false);
		Dongsi_Left_G.SetActive(false);
	}
	
	public void Update () {

		mytimerSign -= Time.deltaTime;
		
		// Time past zero is dropped because each step assigns a fresh duration rather than adding
		// to the leftover.
		if(mytimerSign >=0)
			return;
		
		if(vPos ==0.345f)
		{
			vPos = 0.56f;
			mytimerSign = 4;
			Ilban_R.SetActive(false);
			Ilban_Y.SetActive(true);
			Dongsi_Left_G.SetActive(false);
		}
		else if(vPos == 0.56f)
		{
			vPos = 0.78f;
			mytimerSign = 72;
			Ilban_R.SetActive(true);
			Ilban_Y.SetActive(false);
			Dongsi_Left_G.SetActive(false);
		}
		else if(vPos == 0.78f)
		{
			vPos = 0.345f;
			mytimerSign = 20;
			Ilban_R.SetActive(false);
			Ilban_Y.SetActive(false);
			Dongsi_Left_G.SetActive(true);
		}
	}
}
