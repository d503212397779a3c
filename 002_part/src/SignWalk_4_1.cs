/*
 * Alternates a wait phase (vPos 0.5, HidenSignDown, BlueBoy hidden, 76 s) with a walk phase (vPos
 * 0, HidenSignUp, BlueBoy walking, 20 s). OnEnable only sets 48 s and hides the figure, leaving
 * vPos as serialized (0.5 by default), so the signal normally opens with a shorter wait.
 */
using UnityEngine;

[System.Serializable]
public class SignWalk_4_1 : MonoBehaviour
{
	public GameObject HidenSignUp;
	public GameObject HidenSignDown;
	public float mytimerSign = 3;
	public float vPos = 0.5f;
	
	public Animator BoyMoveAnim;
	public Animator BoyWalkAnim;
	
	public GameObject BlueBoy;
	
	public float WalkLine = 0;
	public int switchT = 1;
	
	public void OnEnable(){
		mytimerSign = 48;
		BlueBoy.gameObject.SetActive(true);
		BoyMoveAnim.SetBool("Move",true);
		BoyMoveAnim.SetBool("Move",false);
		BlueBoy.gameObject.SetActive(false);
	}
	
	public void Update () {
		mytimerSign -= Time.deltaTime;
		
		// With switchT at its default of 1, the first wait also triggers this block: the figure
		// shows standing once under 10 s remain, about 38 s after enabling.
		if(vPos == 0.5f && mytimerSign < 10 && switchT == 1)
		{
			BlueBoy.gameObject.SetActive(true);
			BoyMoveAnim.SetBool("Stop",true);
			BoyMoveAnim.SetBool("Move",false);
			BoyWalkAnim.SetBool("WALK",false);
			switchT = 0;
		}
		if(mytimerSign >0)
			return;
		
		if(vPos ==0)
		{
			vPos = 0.5f;
			switchT = 1;
			mytimerSign = 76;
			HidenSignUp.SetActive(false);
			HidenSignDown.SetActive(true);
			BlueBoy.gameObject.SetActive(true);
			BoyMoveAnim.SetBool("Move",false);
			BoyWalkAnim.SetBool("WALK",false);
			BlueBoy.gameObject.SetActive(false);
		}
		else if(vPos == 0.5f)
		{
			vPos = 0;
			switchT = 0;
			mytimerSign = 20;
			HidenSignUp.SetActive(true);
			HidenSignDown.SetActive(false);
			BlueBoy.gameObject.SetActive(true);
			BoyMoveAnim.SetBool("Stop",false);
			BoyMoveAnim.SetBool("Move",true);
			BoyWalkAnim.SetBool("WALK",true);
		}
	}
	
	public void Main(){
		switchT = 1;
	}
}
