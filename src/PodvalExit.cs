/*
 * On player entry moves the player to (23, 2, -45).
 */
using UnityEngine;

public class PodvalExit : MonoBehaviour {
	public GameObject Player;

	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			Player.transform.position = new Vector3(23f, 2f, -45f);
		}
	}
}
