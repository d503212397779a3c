/*
 * Scrolls WalkR's main texture sideways, moving its X offset by one texture width per second of
 * elapsed time.
 */
using System;

[Serializable]
public class WayAni : UnityEngine.MonoBehaviour
{
	public float mytimerSign;

	public float vPos;

	public UnityEngine.Renderer WalkR;

	public virtual void Update()
	{
		mytimerSign += UnityEngine.Time.deltaTime;
		WalkR.material.SetTextureOffset("_MainTex", new UnityEngine.Vector2(mytimerSign, 0f));
	}

	public virtual void Main()
	{
		WalkR = GetComponent<UnityEngine.Renderer>();
	}
}
