/*
 * Loads the Car_Drive_Juhang scene as soon as this component starts, in LoadScene's default single
 * mode, replacing the current scene.
 */
using UnityEngine;
using System.IO.Ports;
using UnityEngine.SceneManagement;

public class SceneMove_Ju : MonoBehaviour
{
    public SceneMove_Ju()
    {
    }

    public virtual void Start()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Car_Drive_Juhang");
    }

    public virtual void Main()
    {
    }
}
