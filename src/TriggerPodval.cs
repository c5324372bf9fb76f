/*
 * Activates Girl2 each time the player enters the trigger.
 */
using UnityEngine;

public class TriggerPodval : MonoBehaviour 
{
	public GameObject Girl2;

	void OnTriggerEnter(Collider other){
		if (other.tag == "Player") {
			Girl2.SetActive (true);
		}
	}
}
