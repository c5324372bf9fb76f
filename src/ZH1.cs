/*
 * Sends the agent walking to Target at start and keeps the camera aimed at it until it arrives.
 * Within 2.5 units GunSound activates. Within 2 units the death animation plays,
 * VariblesGlobal.CameraOff is set, and StateZ leaves 0, after which Update does nothing more.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class ZH1 : MonoBehaviour {

	NavMeshAgent navMeshAgent;
	Animator anim; 
	/// <summary>
	/// AnimT2 starts null, so the first SetAnimate call always applies.
	/// </summary>
	string AnimT2;
	public GameObject Door2;

	Vector3 lastPos;
	public Camera cam;
	public GameObject Target;

	int StateZ;

	public GameObject Voice;
	public GameObject GunSound;

	void Start () {
		navMeshAgent = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animator> ();
		SetAnimate ("isWalk");
		navMeshAgent.SetDestination (Target.transform.position);
		VariblesGlobal.CameraOff = false;	
	}

	void Update () {
		switch (StateZ) {
		case 0:
			State_0 ();
			break;
		}	
	}

	void State_0 () {
		// Both distance checks run every frame in state 0; between 2 and 2.5 units, only the sound
		// is switched on.
		if (Vector3.Distance (this.transform.position, Target.transform.position) <= 2.5f) {
			GunSound.SetActive (true);
		}

		if (Vector3.Distance (this.transform.position, Target.transform.position) <= 2f) {
			SetAnimate ("isDie");
			VariblesGlobal.CameraOff = true;
			StateZ = 1;
			Voice.SetActive (false);
		} else {
			cam.transform.LookAt (this.transform);
		}
	}

	/// <summary>
	/// Clears the five animator bools and sets AnimT, skipping the work when the name has not
	/// changed.
	/// </summary>
	void SetAnimate(string  AnimT){
		if (AnimT2 != AnimT) {
			AnimT2 = AnimT;
			anim.SetBool ("isIdle", false);
			anim.SetBool ("isWalk", false);
			anim.SetBool ("isRun", false);
			anim.SetBool ("isAttack", false);
			anim.SetBool ("isDie", false);
			anim.SetBool (AnimT, true);
		}

	}

}
