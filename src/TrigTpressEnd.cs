/*
 * On player entry, ends the wall sequence by clearing WallState and setting WallStateWin, then
 * disables itself so this runs once.
 */
using UnityEngine;

public class TrigTpressEnd : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            VariblessTree.WallState = false;
            VariblessTree.WallStateWin = true;
            gameObject.SetActive(false);
        }
    }
}
