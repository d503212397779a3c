/*
 * Any collider entering this object's trigger loads the parking scene; nothing checks which
 * collider entered.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class ParkingEnter : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        SceneManager.LoadScene("MiddleScene_Parking");
    }
    public ParkingEnter()
    {
    }

    public virtual void Main ()
    {
    }
}
