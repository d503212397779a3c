/*
 * Blinks four lens sprites, and calls imt4.Gamjum when the "MainCar" collider enters, with the
 * code chosen by CollName.
 */
using System;

[Serializable]
public class StopTruck : UnityEngine.MonoBehaviour
{
	public int CollName;

	public SceneJuhang imt4;

	public UnityEngine.SpriteRenderer Lens_RL;

	public UnityEngine.SpriteRenderer Lens_RR;

	public UnityEngine.SpriteRenderer Lens_FL;

	public UnityEngine.SpriteRenderer Lens_FR;

	public virtual void Start()
	{
		// allowlight2 hides the lenses at 0 s and allowlight3 shows them at 0.4 s, both repeating
		// every 0.8 s, so the lenses switch every 0.4 s.
		InvokeRepeating("allowlight2", 0f, 0.8f);
		InvokeRepeating("allowlight3", 0.4f, 0.8f);
	}

	public virtual void allowlight2()
	{
		Lens_FL.enabled = false;
		Lens_RL.enabled = false;
		Lens_FR.enabled = false;
		Lens_RR.enabled = false;
	}

	public virtual void allowlight3()
	{
		Lens_FL.enabled = true;
		Lens_RL.enabled = true;
		Lens_FR.enabled = true;
		Lens_RR.enabled = true;
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.CompareTag("MainCar"))
		{
			// 444 gives Gamjum(18) and 333 gives Gamjum(19); any other CollName scores nothing.
			if (CollName == 444)
			{
				imt4.Gamjum(18);
			}
			if (CollName == 333)
			{
				imt4.Gamjum(19);
			}
		}
	}
}
