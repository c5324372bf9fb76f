/*
 * Drives a scripted sequence on a NavMeshAgent. The hunter walks to a fixed point with the camera
 * aimed at a marker, idles, pushes the Shkaff body and turns on its sound, then runs to a second
 * point and deactivates. StateHunter selects the stage per frame, and Timer1 is a frame counter
 * shared between stages and reset on each handover. VariblesGlobal.CameraOff is false while the
 * camera is held on the marker and true once the run begins.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class HunterTwo : MonoBehaviour {

	NavMeshAgent navMeshAgent;
	Animator anim;
	int StateHunter;
	Vector3 lastPos;

	public GameObject Player;
	public Transform MonsterCamera;
	public Camera cam;

	int Timer1;
	int Timer2;
	int Timer3;

	string AnimT2 = string.Empty;
	public GameObject Shkaff;
	public GameObject Voice1;
	public GameObject Voice2;
	public GameObject SoundShkaff;

	void Start () {
		navMeshAgent = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animator> ();
		Voice1.SetActive (true);
	}

	void Update () {
		switch (StateHunter) {
		case 0:
			State_0 ();
			break;

		case 1:
			State_1 ();
			break;

		case 2:
			State_2 ();
			break;
		}

	}

	void State_0(){
		VariblesGlobal.CameraOff = false;
		cam.transform.LookAt (MonsterCamera);
		navMeshAgent.SetDestination(new Vector3 (43.3f,0.1f,-8.46f));
		SetAnimate ("isWalk");
		Vector3 delta = transform.position - lastPos;
		lastPos = transform.position;
		// Less than 0.01 units moved since the last frame counts as stopped. While stopped, the
		// hunter slowly turns toward Player, and 11 still frames in a row move it to stage 1.
		if (delta.magnitude < 0.01) {
			Vector3 direction = Player.transform.position - this.transform.position;
			this.transform.rotation = Quaternion.Slerp (this.transform.rotation, Quaternion.LookRotation (direction), 0.2f);

			Timer1 = Timer1 + 1;
		} else {
			Timer1 = 0;
		}

		if (Timer1 > 10) {
			Timer1 = 0;
			StateHunter = 1;
		}

	}

	void State_1 () {
		VariblesGlobal.CameraOff = false;
		cam.transform.LookAt (MonsterCamera);
		SetAnimate ("isIdle");
		Timer1 = Timer1 + 1;
		// Fires after 31 idle frames; the stage change stops the push and sound from repeating.
		if (Timer1 > 30) {
			Timer1 = 0;
			Shkaff.transform.GetComponent<Rigidbody> ().AddForce (new Vector3(330,322,-3355));
			SoundShkaff.SetActive (true);

			StateHunter = 2;
		}
	}

	void State_2 () {
		Voice1.SetActive (false);
		Voice2.SetActive (true);
		navMeshAgent.speed = 9;
		navMeshAgent.SetDestination (new Vector3 (51.98f, 0.1f, -6.06f));
		SetAnimate ("isRun");
		VariblesGlobal.CameraOff = true;

		// The check uses the same point as the destination, so the object hides once it is within
		// 3 units of where it was sent.
		float distance = Vector3.Distance(new Vector3 (51.98f, 0.1f, -6.06f) ,transform.position);

		if(distance < 3) {
			this.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Resets all six animator bools and sets AnimT. A repeated call with the same name does
	/// nothing, which matters because the stages call it every frame.
	/// </summary>
	void SetAnimate(string  AnimT){
		if (AnimT2 != AnimT) {
			AnimT2 = AnimT;
			anim.SetBool ("isIdle", false);
			anim.SetBool ("isWalk", false);
			anim.SetBool ("isRun", false);
			anim.SetBool ("isAttack1", false);
			anim.SetBool ("isAttack2", false);
			anim.SetBool ("isDie", false);
			anim.SetBool (AnimT, true);
		}

	}
}
