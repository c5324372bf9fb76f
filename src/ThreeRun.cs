/*
 * Shows TableRun only while VariblesGlobal.Speed is above 2, such as the 4 set by TrigTpress, and
 * hides it at the value 2 that WallReset restores.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThreeRun : MonoBehaviour
{
    public GameObject TableRun;

    void Update()
    {
        if (VariblesGlobal.Speed > 2)
        {
            TableRun.SetActive(true);
        }
        else
        {
            TableRun.SetActive(false);
        }
    }
}
