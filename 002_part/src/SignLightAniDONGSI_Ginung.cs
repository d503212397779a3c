/*
 * Animates a light by shifting the vertical texture offset of WalkR's material among three bands:
 * 0.345 holds 20 s, 0.56 holds 4 s and 0.78 holds 20 s, a 44-second loop.
 */
using UnityEngine;

[System.Serializable]
public class SignLightAniDONGSI_Ginung : MonoBehaviour
{
	public float mytimerSign = 3;
	public float vPos = 0;
	public Renderer WalkR;
	
	// Update is called once per frame
	public void Update () {

		mytimerSign -= Time.deltaTime;
		
		if(mytimerSign >=0)
			return;
		
		// vPos must start at one of these three values; otherwise no branch matches and the offset
		// never changes.
		if(vPos ==0.345f)
		{
			vPos = 0.56f;
			mytimerSign = 4;
			WalkR.material.SetTextureOffset("_MainTex", new Vector2(0, vPos));
		}
		else if(vPos == 0.56f)
		{
			vPos = 0.78f;
			mytimerSign = 20;
			WalkR.material.SetTextureOffset("_MainTex", new Vector2(0, vPos));
		}
		else if(vPos == 0.78f)
		{
			vPos = 0.345f;
			mytimerSign = 20;
			WalkR.material.SetTextureOffset("_MainTex", new Vector2(0, vPos));
		}
	}
	
	public void Main () {
		WalkR = GetComponent<Renderer>();
	}
}
