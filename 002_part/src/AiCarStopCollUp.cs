/*
 * Every 0.3 seconds, starting 0.1 seconds after Start, copies vPos from the assigned imtS
 * component and turns CollinderN on or off by which fixed position it equals and which CollName
 * this instance has. The CollName groups 31–32, 41 and 42–43 each have their own table of
 * positions.
 */
using UnityEngine;
using System.IO.Ports;

public class AiCarStopCollUp : MonoBehaviour
{
    public SignLightAniILBAN imtS;

    public GameObject CollinderN;

    public int CollName;

    public float StopLineY;
    public float StopLineX;

    public AiCarStopCollUp()
    {
    }

    public virtual void Start()
    {
        InvokeRepeating("Corout", 0.1f, 0.3f);
    }

    public virtual void Corout()
    {
        // Both stop-line fields take the same value, but only StopLineY is compared below, by
        // exact float equality, so a vPos of 0.3451 matches no case and CollinderN keeps its
        // previous state.
        StopLineY = imtS.vPos;
        StopLineX = imtS.vPos;
        if (CollName == 31)
        {
            if (StopLineY == 0.345f) CollinderN.SetActive(false); 
            else if (StopLineY == 0.78f) CollinderN.SetActive(true);
            else if (StopLineY == 0.56f) CollinderN.SetActive(true);
        }
        if (CollName == 32)
        {
            if (StopLineY == 0.345f) CollinderN.SetActive(false);
            else if (StopLineY == 0.78f) CollinderN.SetActive(true);
            else if (StopLineY == 0.56f) CollinderN.SetActive(true);
        }
        // 41 disables CollinderN only at 0.415 and enables it at 0.21, the reverse of 42 and 43.
        if (CollName == 41)
        {
            if (StopLineY == 0.21f) CollinderN.SetActive(true);
            else if (StopLineY == 0.415f) CollinderN.SetActive(false);
            else if (StopLineY == 0.6f) CollinderN.SetActive(true);
            else if (StopLineY == 0.01f) CollinderN.SetActive(true);
            else if (StopLineY == 0.79f) CollinderN.SetActive(true);
        }
        if (CollName == 42)
        {
            if (StopLineY == 0.21f) CollinderN.SetActive(false);
            else if (StopLineY == 0.415f) CollinderN.SetActive(true);
            else if (StopLineY == 0.6f) CollinderN.SetActive(true);
            else if (StopLineY == 0.01f) CollinderN.SetActive(true);
            else if (StopLineY == 0.79f) CollinderN.SetActive(true);
        }
        if (CollName == 43)
        {
            if (StopLineY == 0.21f) CollinderN.SetActive(false);
            else if (StopLineY == 0.415f) CollinderN.SetActive(true);
            else if (StopLineY == 0.6f) CollinderN.SetActive(true);
            else if (StopLineY == 0.01f) CollinderN.SetActive(true);
            else if (StopLineY == 0.79f) CollinderN.SetActive(true);
        }
    }

    public virtual void Main()
    {
    }
}
