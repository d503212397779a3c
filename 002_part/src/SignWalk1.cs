/*
 * Flips the horizontal texture offset of WalkR's shared material between 0, held for 20 s, and
 * 0.5, held for 76 s, always matching vPos. OnEnable restarts at offset 0 with 20 s.
 */
using UnityEngine;

[System.Serializable]
public class SignWalk1 : MonoBehaviour
{
	public float mytimerSign = 3;
	public float vPos = 0.5f;
	
	public Renderer WalkR;
	public Material WalkR2;
	
	public float WalkLine = 0;
	public int switchT = 1;
	
	public void OnEnable(){
		vPos = 0;
		mytimerSign = 20;
		// sharedMaterial edits the material asset itself, so every renderer using it shows the
		// same offset.
		WalkR.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0, 0));
	}
	
	public void Update () {
		if(vPos == 0.5f && mytimerSign < 10 && switchT == 1)
			switchT = 0;
		if(mytimerSign <=0)
		{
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
		
		mytimerSign -= Time.deltaTime;
	}
	
	public void Main(){
		WalkR.sharedMaterial = WalkR2;
		switchT = 1;
	}
}
