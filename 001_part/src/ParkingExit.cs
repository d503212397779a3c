/*
 * Any collider entering this trigger loads MiddleScene_Juhang after storing a value under
 * SceneCheck.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class ParkingExit : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        // Saved through PlayerPrefs before loading, so the value outlives this scene.
        PlayerPrefs.SetInt("SceneCheck", 7);
        SceneManager.LoadScene("MiddleScene_Juhang");
    }
    public ParkingExit()
    {
    }

    public virtual void Main ()
    {
    }
}
