/*
 * Cycles a figure between timed walking and hidden phases. OnEnable starts a 20-second walk phase
 * with vPos 0, and Update counts mytimerSign down by frame time. When the timer reaches zero the
 * phase flips: a 0 phase becomes a 76-second 0.5 phase that stops the animators and hides BlueBoy,
 * and a 0.5 phase becomes a new 20-second walk phase.
 */
using UnityEngine;

[System.Serializable]
public class SignWalk_hiden_1 : MonoBehaviour {

	 // Use this for initialization
	 public float mytimerSign = 3;
	 public float vPos = 0.5f;
	 public Animator BoyMoveAnim;
	 public Animator BoyWalkAnim;
	 public GameObject BlueBoy;
	 public float WalkLine;
	
	 
	 public int switchT = 1;
	 
	 void OnEnable () {
	 	vPos = 0;
	 	mytimerSign = 20;
	 	
	 	BlueBoy.gameObject.SetActive(true);
		BoyMoveAnim.SetBool("Move", true);
		BoyMoveAnim.SetBool("Move", false);
		BlueBoy.gameObject.SetActive(false);
		BlueBoy.gameObject.SetActive(true);
		
		BoyMoveAnim.SetBool("Stop", false);
		BoyMoveAnim.SetBool("Move", true);
		BoyWalkAnim.SetBool("WALK", true);
	}
	
	 void Main () {
	 	switchT = 1;
	 }
	
	 // Update is called once per frame
	 void Update () {
			// In the 0.5 phase, once fewer than 10 seconds remain, BlueBoy reappears in its stop
			// pose. switchT limits this to once per phase, so with 76 seconds the figure stays
			// hidden for 66.
			if(vPos == 0.5f) {
				if(mytimerSign < 10) {
					if(switchT == 1) {
						BlueBoy.gameObject.SetActive(true);
						BoyMoveAnim.SetBool("Stop", true);
						BoyMoveAnim.SetBool("Move", false);
						BoyWalkAnim.SetBool("WALK", false);
						switchT = 0;
					}
				}
			}
		
			if(mytimerSign <= 0) {
				if(vPos == 0) {
					vPos = 0.5f;
					switchT = 1;
					
					mytimerSign = 76;
					
					BlueBoy.gameObject.SetActive(true);
					BoyMoveAnim.SetBool("Move", false);
					BoyWalkAnim.SetBool("WALK", false);
					BlueBoy.gameObject.SetActive(false);
				}
				else if(vPos == 0.5f) {
					vPos = 0;
					switchT = 0;
					mytimerSign = 20;
					BlueBoy.gameObject.SetActive(true);
					BoyMoveAnim.SetBool("Stop", false);
					BoyMoveAnim.SetBool("Move", true);
					BoyWalkAnim.SetBool("WALK", true);
				}
			}
			mytimerSign -= Time.deltaTime;
	}
}
