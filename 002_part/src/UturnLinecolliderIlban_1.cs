/*
 * Calls imt4.Gamjum(47) one second after any collider enters while C_Left is inactive and H_Green
 * is active.
 */
using System;

[Serializable]
public class UturnLinecolliderIlban_1 : UnityEngine.MonoBehaviour
{
	public SceneJuhang imt4;

	public UnityEngine.GameObject C_Left;

	public UnityEngine.GameObject H_Green;

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		// Both states are read at entry only; UturnGam does not test them again.
		if (!C_Left.activeInHierarchy && H_Green.activeInHierarchy)
		{
			Invoke("UturnGam", 1f);
		}
	}

	public virtual void UturnGam()
	{
		imt4.Gamjum(47);
	}
}
