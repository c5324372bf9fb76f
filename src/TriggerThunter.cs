/*
 * Activates the Hunter object when the player enters.
 */
using UnityEngine;

public class TriggerThunter : MonoBehaviour {

	public GameObject Hunter;

	void OnTriggerEnter(Collider other){
		if (other.tag == "Player") {
			Hunter.SetActive(true);
		}
	}
}
