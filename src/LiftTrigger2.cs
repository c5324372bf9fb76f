/*
 * While the player is inside the trigger, camera control is off; the camera is aimed at
 * MonsterCamera once, on entry.
 */
using UnityEngine;

public class LiftTrigger2 : MonoBehaviour {

	public Camera cam;
	public Transform MonsterCamera;

	void OnTriggerEnter(Collider other){
		if (other.tag == "Player") {
			VariblesGlobal.CameraOff = false;
			cam.transform.LookAt(MonsterCamera);
		}
	}

	void OnTriggerExit(Collider other){
		if (other.tag == "Player") {
			VariblesGlobal.CameraOff = true;
		}
	}
}
