/*
 * Runs a five-state signal by keeping exactly one of five objects active: Ilban_G for 20 s,
 * Ilban_R_Y for 4 s, Ilban_R_Left for 20 s, Ilban_Y for 4 s, then Ilban_R for 48 s, and back to
 * Ilban_G, a 96-second loop. vPos is a state tag compared against the same literals it is
 * assigned, and mytimerSign holds the seconds left. OnEnable resets to the start of the Ilban_G
 * state.
 */
using UnityEngine;

[System.Serializable]
public class SignLightAniILBAN : MonoBehaviour
{
	public GameObject Ilban_R;
	public GameObject Ilban_Y;
	public GameObject Ilban_R_Left;
	public GameObject Ilban_G;
	public GameObject Ilban_R_Y;
	public float mytimerSign = 3;
	public float vPos = 0;
	
	public void OnEnable(){
		vPos = 0.21f;
		mytimerSign = 20;
		Ilban_R_Y.SetActive(false);
		Ilban_R.SetActive(false);
		Ilban_Y.SetActive(false);
		Ilban_R_Left.SetActive(false);
		Ilban_G.SetActive(true);
	}
	
	public void Update () {

		mytimerSign -= Time.deltaTime;
		
		// The countdown keeps running while it waits. Each transition overwrites it, so time past
		// zero is not carried into the next state.
		if(mytimerSign >0)
			return;
		
		if(vPos ==0.21f)
		{
			vPos = 0.01f;
			mytimerSign = 4;
			Ilban_R_Y.SetActive(true);
			Ilban_R.SetActive(false);
			Ilban_Y.SetActive(false);
			Ilban_R_Left.SetActive(false);
			Ilban_G.SetActive(false);
		}
		else if(vPos == 0.01f)
		{
			vPos = 0.415f;
			mytimerSign = 20;
			Ilban_R_Y.SetActive(false);
			Ilban_R.SetActive(false);
			Ilban_Y.SetActive(false);
			Ilban_R_Left.SetActive(true);
			Ilban_G.SetActive(false);
		}
		else if(vPos == 0.415f)
		{
			vPos = 0.6f;
			mytimerSign = 4;
			Ilban_R_Y.SetActive(false);
			Ilban_R.SetActive(false);
			Ilban_Y.SetActive(true);
			Ilban_R_Left.SetActive(false);
			Ilban_G.SetActive(false);
		}
		else if(vPos == 0.6f)
		{
			vPos = 0.79f;
			mytimerSign = 48;
			Ilban_R_Y.SetActive(false);
			Ilban_R.SetActive(true);
			Ilban_Y.SetActive(false);
			Ilban_R_Left.SetActive(false);
			Ilban_G.SetActive(false);
		}
		else if(vPos == 0.79f)
		{
			vPos = 0.21f;
			mytimerSign = 20;
			Ilban_R_Y.SetActive(false);
			Ilban_R.SetActive(false);
			Ilban_Y.SetActive(false);
			Ilban_R_Left.SetActive(false);
			Ilban_G.SetActive(true);
		}
	}
}
