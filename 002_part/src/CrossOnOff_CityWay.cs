/*
 * Does the same exit toggle as CrossOnOff2, without the sea and snow. When CityOff is active, it
 * pauses with CityHighWayBtn and destroys the city clone. Otherwise, it reactivates CityOff,
 * destroys Mountain and pauses with CityOnBtn. CityHighWay and CityOn load their prefabs, hide
 * their prompts and resume time and audio.
 */
using System;
using UnityEngine;

[Serializable]
public class CrossOnOff_CityWay : MonoBehaviour
{
	public GameObject Mountain;

	public GameObject CityOff;

	public GameObject CityOnOff;

	public void OnTriggerExit(Collider other)
	{
		if (other.CompareTag("MainCar") || other.CompareTag("FreeJuhang"))
		{
			if (CityOff.activeInHierarchy)
			{
				pause();
				CityOff.SetActive(false);
				// Finds the clone by the "(Clone)" name that Instantiate gives objects created by
				// CityOn.
				CityOnOff = GameObject.Find("CityOnOff(Clone)");
				UnityEngine.Object.Destroy(CityOnOff);
				Resources.UnloadUnusedAssets();
			}
			else if (!CityOff.activeInHierarchy)
			{
				pause2();
				CityOff.SetActive(true);
				UnityEngine.Object.Destroy(Mountain);
				Resources.UnloadUnusedAssets();
			}
		}
	}

	public void pause()
	{
		GameObject.Find("Panel").transform.FindChild("menuback").gameObject.SetActive(true);
		GameObject.Find("Panel").transform.FindChild("CityHighWayBtn").gameObject.SetActive(true);
		GameObject.Find("Panel").transform.FindChild("WaitText").gameObject.SetActive(true);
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
	}

	public void CityHighWay()
	{
		// Stores the highway instance in Mountain, which is what the other exit branch destroys.
		Mountain = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("CityHighWay"));
		GameObject.Find("Panel").transform.FindChild("menuback").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("CityHighWayBtn").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("WaitText").gameObject.SetActive(false);
		UnityEngine.Time.timeScale = 1f;
		AudioListener.pause = false;
	}
}
