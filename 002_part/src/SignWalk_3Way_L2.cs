/*
 * Shifts the horizontal texture offset of WalkR's material between 0, held for 20 s, and 0.5, held
 * for 44 s. Because it uses material rather than sharedMaterial, Unity gives this renderer its own
 * copy instead of changing the shared asset.
 */
using UnityEngine;

[System.Serializable]
public class SignWalk_3Way_L2 : MonoBehaviour
{
	public float mytimerSign = 3;
	public float vPos = 0.5f;
	
	public Renderer WalkR;
	
	public float WalkLine = 0;
	public int switchT = 1;
	
	void Start()
	{
	}
	
	// Update is called once per frame
	public void Update () {
		mytimerSign -= Time.deltaTime;
		
		if(vPos == 0.5f && mytimerSign < 10 && switchT == 1)
			switchT = 0;
		if(mytimerSign >=0)
			return;
		
		if(vPos ==0)
		{
			vPos = 0.5f;
			switchT = 1;
			mytimerSign = 44;
			WalkR.material.SetTextureOffset("_MainTex", new Vector2(vPos, 0));
		}
		else if(vPos == 0.5f)
		{
			vPos = 0;
			switchT = 0;
			mytimerSign = 20;
			WalkR.material.SetTextureOffset("_MainTex", new Vector2(vPos, 0));
		}
	}
	
	public void Main () {
		// Update needs WalkR; this fills it from the Renderer on the same object.
		WalkR = GetComponent<Renderer>();
		switchT = 1;
	}
}
