/*
 * Plays a scripted three-stage sequence on a NavMeshAgent. The hunter walks to a fixed point while
 * the camera looks at a marker, then waits idle, then pushes the Shkaff body and runs to a second
 * point before deactivating. StateHunter picks the stage each frame. Timer1 is a frame counter
 * shared by all stages, so each stage resets it before handing over. VariblesGlobal.CameraOff
 * stays false while the camera is held on the marker and becomes true once the run starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class HunterHospital : MonoBehaviour {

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
	public GameObject AudioShkaff;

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
		navMeshAgent.SetDestination(new Vector3 (8,0.1f,-16));
		SetAnimate ("isWalk");
		// delta is the movement since the previous frame, and less than 0.01 units counts as
		// stopped. Timer1 climbs only while the agent stands still, so 11 consecutive still frames
		// end stage 0, and any movement restarts the count.
		Vector3 delta = transform.position - lastPos;
		lastPos = transform.position;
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
		// After 31 idle frames the push and sound fire; changing the stage in the same call keeps
		// them from repeating.
		if (Timer1 > 30) {
			Timer1 = 0;
			AudioShkaff.SetActive (true);
			Shkaff.transform.GetComponent<Rigidbody> ().AddForce (new Vector3(5355,5355,10355));
			StateHunter = 2;
		}
	}

	void State_2 () {
		Voice1.SetActive (false);
		Voice2.SetActive (true);
		navMeshAgent.speed = 6;
		navMeshAgent.SetDestination (new Vector3 (47, 0.1f, -16));
		SetAnimate ("isRun");
		VariblesGlobal.CameraOff = true;
		Vector3 delta = transform.position - lastPos;
		lastPos = transform.position;
		if (delta.magnitude < 0.01) {
			Timer1 = Timer1 + 1;
		} else {
			Timer1 = 0;
		}

		// After 11 frames without moving, the object deactivates, whether it has arrived or cannot
		// move further.
		if (Timer1 > 10) {
			this.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Clears all six animator bools and then sets only AnimT. The AnimT2 check skips this work
	/// when the same state is requested again, as every stage does on every frame.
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
