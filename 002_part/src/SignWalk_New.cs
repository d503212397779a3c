/*
 * Combines a pedestrian texture with an animated figure. A walk phase (vPos 0, offset 0, BlueBoy
 * walking, 20 s) alternates with a wait phase (vPos 0.5, offset 0.5, BlueBoy hidden, 76 s). Ten
 * seconds before a wait ends, BlueBoy reappears standing with Stop set, once per wait via switchT.
 * Start hides the figure, and the signal keeps its serialized vPos and timer until the first step.
 */
using UnityEngine;

[System.Serializable]
public class SignWalk_New : MonoBehaviour
{
	public float mytimerSign = 3;
	public float vPos = 0.5f;
	
	public Animator BoyMoveAnim;
	public Animator BoyWalkAnim;
	
	public GameObject BlueBoy;
	public Renderer WalkR;
	
	public Material WalkR2;
	
	public float WalkLine = 0;
	public int switchT = 1;
	
	void Start(){
		BlueBoy.gameObject.SetActive(true);
		BoyMoveAnim.SetBool("Move",true);
		BoyMoveAnim.SetBool("Move",false);
		BlueBoy.gameObject.SetActive(false);
	}
	
	public void Update () {
		mytimerSign -= Time.deltaTime;
		
		if(vPos == 0.5f && mytimerSign < 10 && switchT == 1)
		{
			BlueBoy.gameObject.SetActive(true);
			BoyMoveAnim.SetBool("Stop",true);
			BoyMoveAnim.SetBool("Move",false);
			BoyWalkAnim.SetBool("WALK",false);
			switchT = 0;
		}
		if(mytimerSign >=0){
			return;
		}
		if(vPos ==0)
		{
			vPos = 0.5f;
			switchT = 1;
			mytimerSign = 76;
			WalkR.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(vPos, 0));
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
			WalkR.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(vPos, 0));
			BlueBoy.gameObject.SetActive(true);
			BoyMoveAnim.SetBool("Stop",false);
			BoyMoveAnim.SetBool("Move",true);
			BoyWalkAnim.SetBool("WALK",true);
		}
	}
	
	public void Main () {
		// Main fetches the Renderer and swaps in WalkR2 as its shared material, so the offsets
		// written by Update land on WalkR2.
		WalkR = GetComponent<Renderer>();
		WalkR.sharedMaterial = WalkR2;
		WalkR = GetComponent<Renderer>();
		switchT = 1;
	}
}
