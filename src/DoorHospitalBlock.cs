/*
 * Posts VariblesGlobalText.hospital_4 to PlayerText whenever a Player-tagged collider enters this
 * trigger, with no other effect.
 */
using UnityEngine;

public class DoorHospitalBlock : MonoBehaviour
{
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            PlayerText.PrintText = VariblesGlobalText.hospital_4;
            PlayerText.PrintTime = 100;
            PlayerText.NoBlockControll = false;
        }
    }
}
