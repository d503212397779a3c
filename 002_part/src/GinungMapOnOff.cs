/*
 * Switches between two map sections when a tagged car leaves the trigger. On exit, time and audio
 * are frozen and one of two panel buttons is shown, chosen by whether CityOff is active. GinungOn
 * or CityOn then destroys the current map instance, loads the other prefab from Resources, hides
 * the panel and resumes time and audio.
 */
using UnityEngine;

[System.Serializable]
public class GinungMapOnOff : MonoBehaviour {

	public GameObject GinungOnOff;
	public GameObject CityOff;

	public GameObject CityOnOff;


	public virtual void OnTriggerExit(Collider other)
	{
			// The second if is this condition's whole body, so only colliders tagged MainCar or
			// FreeJuhang reach either pause method.
			if( other.CompareTag("MainCar") || other.CompareTag("FreeJuhang") )
			if( CityOff.activeInHierarchy )
			{
				pause ();
			}
			else if(!CityOff.activeInHierarchy)
			{
				pause2();
			}

			
	}


	public virtual void pause(){
		GameObject.Find("Panel").transform.FindChild("menuback").gameObject.SetActive(true);
		GameObject.Find("Panel").transform.FindChild("GinungOnBtn").gameObject.SetActive(true);
		GameObject.Find("Panel").transform.FindChild("WaitText").gameObject.SetActive(true);
		// A timeScale of zero halts physics and time-scaled updates until GinungOn or CityOn sets
		// it back to one.
		Time.timeScale = 0;
		AudioListener.pause = true;
	}

	
	public virtual void pause2(){
		GameObject.Find("Panel").transform.FindChild("menuback").gameObject.SetActive(true);
		GameObject.Find("Panel").transform.FindChild("CityOnBtn2").gameObject.SetActive(true);
		GameObject.Find("Panel").transform.FindChild("WaitText").gameObject.SetActive(true);
		Time.timeScale = 0;
		AudioListener.pause = true;
	}

	public virtual void GinungOn(){

		CityOff.SetActive(false);
		
		// Instantiate names its copies with a "(Clone)" suffix, so this finds the instance CityOn
		// created by its name.
		CityOnOff = GameObject.Find("CityOnOff(Clone)");
		
		Destroy(CityOnOff);
		
		Resources.UnloadUnusedAssets();
		
		GinungOnOff = (GameObject) Instantiate(Resources.Load("GinungMap"));

		GameObject.Find("Panel").transform.FindChild("menuback").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("GinungOnBtn").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("WaitText").gameObject.SetActive(false);
		Time.timeScale = 1;
		AudioListener.pause = false;
	}
	
	
	public virtual void CityOn(){
		
		CityOff.SetActive(true);
		
		// This destroys the instance GinungOn stored, so unloading afterwards can release its now
		// unreferenced assets.
		Destroy(GinungOnOff);
		
		//메모리 해제
		
		Resources.UnloadUnusedAssets();
		
		
		CityOnOff = (GameObject) Instantiate(Resources.Load("CityOnOff"));
		
		GameObject.Find("Panel").transform.FindChild("menuback").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("CityOnBtn2").gameObject.SetActive(false);
		GameObject.Find("Panel").transform.FindChild("WaitText").gameObject.SetActive(false);

		Time.timeScale = 1;
		AudioListener.pause = false;
	}
	public virtual void Main(){
	}
}
