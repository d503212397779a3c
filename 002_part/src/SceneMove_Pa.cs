/*
 * Loads the Parking scene as soon as this component starts, in LoadScene's default single mode,
 * replacing the current scene.
 */
using UnityEngine;
using System.IO.Ports;
using UnityEngine.SceneManagement;

public class SceneMove_Pa : MonoBehaviour
{
    public SceneMove_Pa()
    {
    }

    public virtual void Start()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Parking");
    }

    public virtual void Main()
    {
    }
}
