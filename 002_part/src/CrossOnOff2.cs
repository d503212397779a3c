/*
 * When a MainCar or FreeJuhang collider exits, toggles the scenery depending on whether CityOff is
 * active. Either way, it freezes time and audio and shows a panel prompt. CityOn, WinterM and
 * SummerM each load a prefab from Resources, hide the prompt objects that the matching pause
 * showed, and resume time and audio. WinterM and SummerM store their instance in Mountain, so the
 * other branch destroys that instance on a later exit.
 */
using System;
using UnityEngine;

[Serializable]
public class CrossOnOff2 : MonoBehaviour
{
	public GameObject Snow;

	public GameObject Snow2;

	public GameObject Mountain;

	public GameObject sea;

	public GameObject CityOff;

	public GameObject CityOnOff;

	public void OnTriggerExit(Collider other)
	{
		if (other.CompareTag("MainCar") || other.CompareTag("FreeJuhang"))
		{
			// The city branch pairs pause with SummerBtn. The other branch pairs pause2 with
			// CityOnBtn, which CityOn hides.
			if (CityOff.activeInHierarchy)
			{
				pause();
				sea.SetActive(false);
				CityOff.SetActive(false);
				// Instantiate adds "(Clone)" to the name, so this finds the instance that CityOn
				// created.
				CityOnOff = GameObject.Find("CityOnOff(Clone)");
				UnityEngine.Object.Destroy(CityOnOff);
				Resources.UnloadUnusedAssets();
			}
			else if (!CityOff.activeInHierarchy)
			{
				pause2();
				CityOff.SetActive(true);
				Snow.SetActive(false);
				Snow2.SetActive(false);
				sea.SetActive(true);
				UnityEngine.Object.Destroy(Mountain);
				Resources.UnloadUnusedAssets();
			}
		}
	}

	public void pause()
	{
		// GameObject.Find returns only an active Panel. The Transform lookups also reach inactive
		// children.
		GameObject.Find("Panel").transform.FindChild("menuback").gameObject.SetActive(true);
		GameObject.Find("Panel").transform.FindChild("SummerBtn").gameObject.SetActive(true);
		GameObject.Find("Panel").transform.FindChild("WaitText").gameObject.SetActive(true);
		// A timeScale of 0 halts scaled timers and physics, so no further triggers fire until a
		// resume method runs.
		UnityEngine.Time.timeScale = 0f;
		AudioListener.pause = true;
	}

	public void pause2()
	{
		GameObject.Find("Panel").transform.FindChild("menuback").gameObject.SetActive(true);
		GameObject.Find("Panel").transform.FindChild("CityOnBtn").gameObject.SetActive(true);
		GameObject.Find("Panel").transform.FindChild("WaitText").gameObject.SetActive(true);
		UnityEngine.Time.timeScale = 0f;
		AudioListener.pause = true;
	}

	public void CityOn()
	{
		CityOnOff = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("CityOnOff"));
		GameObject.Find("Panel").transform.FindChild("menuback").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("CityOnBtn").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("WaitText").gameObject.SetActive(false);
		UnityEngine.Time.timeScale = 1f;
		AudioListener.pause = false;
		Snow.SetActive(false);
		Snow2.SetActive(false);
	}

	public void WinterM()
	{
		Mountain = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("WinterM"));
		GameObject.Find("Panel").transform.FindChild("menuback").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("SummerBtn").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("WaitText").gameObject.SetActive(false);
		Snow.SetActive(true);
		Snow2.SetActive(true);
		if (CityOff.activeInHierarchy)
		{
			CityOff.SetActive(false);
		}
		UnityEngine.Time.timeScale = 1f;
		AudioListener.pause = false;
	}

	public void SummerM()
	{
		Mountain = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("SummerM"));
		GameObject.Find("Panel").transform.FindChild("menuback").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("SummerBtn").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("WaitText").gameObject.SetActive(false);
		if (CityOff.activeInHierarchy)
		{
			CityOff.SetActive(false);
		}
		UnityEngine.Time.timeScale = 1f;
		AudioListener.pause = false;
	}
}
