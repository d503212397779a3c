/*
 * Moves the horizontal offset of WalkR's shared material between 0.5 (wait, 76 s) and 0 (walk, 20
 * s). OnEnable shows offset 0.5 and gives 72 s, matching the default vPos of 0.5, so the first
 * wait is slightly shorter.
 */
using UnityEngine;

[System.Serializable]
public class SignWalk_4_2_2 : MonoBehaviour
{
	public float mytimerSign = 3;
	public float vPos = 0.5f;
	
	public Renderer WalkR;
	public Material WalkR2;
	
	public float WalkLine = 0;
	public int switchT = 1;
	
	public void OnEnable(){
		mytimerSign = 72;
		WalkR.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0.5f, 0));
	}
	
	public void Update () {
		mytimerSign -= Time.deltaTime;
		
		if(vPos == 0.5f && mytimerSign < 10 && switchT == 1)
			switchT = 0;
		if(mytimerSign >0)
			return;
		
		if(vPos ==0)
		{
			vPos = 0.5f;
			switchT = 1;
			mytimerSign = 76;
			WalkR.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(vPos, 0));
		}
		else if(vPos == 0.5f)
		{
			vPos = 0;
			switchT = 0;
			mytimerSign = 20;
			WalkR.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(vPos, 0));
		}
	}
	
	public void Main(){
		// Replaces the renderer's shared material with WalkR2, so later offsets are written to
		// WalkR2.
		WalkR.sharedMaterial = WalkR2;
		switchT = 1;
	}
}
