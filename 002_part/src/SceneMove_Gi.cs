/*
 * Immediately replaces the current scene with Car_Drive_Ginung when this component starts.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class SceneMove_Gi : MonoBehaviour
{
	public virtual void Start()
	{
		SceneManager.LoadScene("Car_Drive_Ginung");
	}

	public virtual void Main()
	{
	}
}
