/*
 * Every 0.3 seconds, after a 0.1 second delay, checks WalkSignDown and, for CollName 33 or 44,
 * keeps CollinderN active exactly while WalkSignDown is inactive in the hierarchy.
 */
using UnityEngine;
using System.IO.Ports;

public class AiCarStopColl : MonoBehaviour
{
    public GameObject WalkSignDown;
    public GameObject CollinderN;

    public int CollName;

    public float StopLineY;
    public float StopLineX;

    public AiCarStopColl()
    {
    }

    public virtual void Start()
    {
        InvokeRepeating("Corout", 0.1f, 0.3f);
    }

    public virtual void Corout()
    {
        // Any other CollName value leaves CollinderN in whatever state it already had.
        if (CollName == 33)
        {
            if (!WalkSignDown .activeInHierarchy) CollinderN.SetActive(true);
            else CollinderN.SetActive(false);
        }
        if (CollName == 44)
        {
            if (!WalkSignDown.activeInHierarchy) CollinderN.SetActive(true);
            else CollinderN.SetActive(false);
        }
}

    public virtual void Main()
    {
    }
}
