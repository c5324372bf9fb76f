/*
 * Activates Hunter whenever the player enters this trigger with Varibles.KeyRegistratura set.
 */
using UnityEngine;

public class TriggerHunter : MonoBehaviour
{
    public GameObject Hunter;

    void OnTriggerEnter(Collider other)
    {
        if (Varibles.KeyRegistratura && other.tag == "Player")
        {
            Hunter.SetActive(true);
        }
    }
}
