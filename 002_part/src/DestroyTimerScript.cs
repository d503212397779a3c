/*
 * Destroys its object once scaled time reaches destroyAfter, 4 s by default. A timeScale of 0
 * stops the countdown.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyTimerScript : MonoBehaviour
{
	public float destroyAfter = 4f;

	private float timer = 0f;

	public void Start()
	{
	}

	public void Update()
	{
		timer += Time.deltaTime;
		if (!(destroyAfter > timer))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
