/*
 * Toggles the horizontal texture offset of GetRender's shared material between 0, held for 20 s,
 * and 0.5, held for 76 s. Main looks up this object's Renderer and assigns GetRender2 to it.
 * Update needs GetRender set, either by Main or in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class SignWalk2 : MonoBehaviour
{
	public float mytimerSign = 3;
	public float vPos = 0.5f;
	public Renderer GetRender;
	public Material  GetRender2;
	
	// Update is called once per frame
	public void Update () {

		mytimerSign -= Time.deltaTime;
		
		if(mytimerSign >0)
			return;
		
		if(vPos ==0)
		{
			vPos = 0.5f;
			mytimerSign = 76;
			GetRender.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(vPos, 0));
		}
		else if(vPos == 0.5f)
		{
			vPos = 0;
			mytimerSign = 20;
			GetRender.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(vPos, 0));
		}
	}
	
	public void Main () {
		GetRender = GetComponent<Renderer>();
		GetRender.sharedMaterial = GetRender2;
	}
}
