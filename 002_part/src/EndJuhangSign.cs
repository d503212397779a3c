/*
 * Scrolls WalkR's main texture vertically by 0.2 per second of scaled time. Main fills WalkR from
 * this object's Renderer.
 */
using System;
using UnityEngine;

[Serializable]
public class EndJuhangSign : MonoBehaviour
{
	public float mytimerSign = 0f;

	public float vPos = 0f;

	public Renderer WalkR;

	public void Update()
	{
		mytimerSign += Time.deltaTime * 0.2f;
		WalkR.material.SetTextureOffset("_MainTex", new Vector2(0f, mytimerSign));
	}

	public void Main()
	{
		WalkR = GetComponent<Renderer>();
	}
}
