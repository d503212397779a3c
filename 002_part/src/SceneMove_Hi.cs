/*
 * Immediately replaces the current scene with HighWay when this component starts.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class SceneMove_Hi : MonoBehaviour
{
	public virtual void Start()
	{
		SceneManager.LoadScene("HighWay");
	}

	public virtual void Main()
	{
	}
}
