/*
 * On player entry shows the two_7 message and moves the player to a fixed point at (27, 0.6, -62).
 */
using UnityEngine;

public class PodvalEnter : MonoBehaviour {
	public GameObject Player;

	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			PlayerText.PrintText = VariblesGlobalText.two_7;
			PlayerText.PrintTime = 100;
			PlayerText.NoBlockControll = false;
			Player.transform.position = new Vector3(27f, 0.6f, -62f);
		}
	}
}
