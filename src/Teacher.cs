/*
 * Drives a scripted chase in which the monster walks to TargetMonster while the camera is forced
 * to look at MonsterCamera and player camera and movement are switched off. If it gets within 2
 * units of the player, the player dies and respawns, the fog flicker stops and the monster hides,
 * primed to restart on its next activation; if it reaches within 3 units of the target, controls
 * return and the monster and Trigger1 are deactivated.
 */
using UnityEngine;

public class Teacher : MonoBehaviour {

	private UnityEngine.AI.NavMeshAgent navMeshAgent;
	private Animator anim;

	public GameObject TargetMonster;
	public GameObject Player;
	public Camera cam;
	public Transform MonsterCamera;
	public GameObject Trigger1;
	public GameObject BlackScreen;
	public GameObject Control1;
	public GameObject Control2;
	public GameObject ControlArrow1;
	public GameObject ControlArrow2;

	private bool StateRestart = true;
	private Vector3 rotateValue;

	void Start () 
	{
		RestartT ();
	}

	void Update () 
	{
		// Start runs only once per object, so after EnabledControl1 a reactivation repeats the
		// setup here through StateRestart.
		if (StateRestart == true) {
			RestartT ();
		}
		navMeshAgent.SetDestination(TargetMonster.transform.position);

		// Reapplied every frame so the camera stays locked on the monster for the whole chase.
		VariblesGlobal.CameraOff = false;
		VariblesGlobal.MoveOff = false;
		cam.transform.LookAt(MonsterCamera);

		if(Vector3.Distance(Player.transform.position, transform.position) < 2f){
			EnabledControl1 ();
			MeSoundSteps.DeathPlayer (3, VariblesGlobalText.one_2);
			Player.transform.position = new Vector3 (15f, 2f, -4f);
		}

		if(Vector3.Distance(TargetMonster.transform.position, transform.position) < 3f){
			EnabledControl2 ();
		}
	}

	void RestartT ()
	{
		navMeshAgent = this.GetComponent<UnityEngine.AI.NavMeshAgent> ();
		anim = GetComponent<Animator>();
		anim.SetBool("isIdle", false);
		anim.SetBool("isWalking", true);
		anim.SetBool("isDeath", false);
		Player.transform.position = new Vector3 (20.6f, 0.6f, -18.5f);
		Control1.SetActive (false);
		Control2.SetActive (false);
		VariblesGlobal.ControllOff = false;
		ControlArrow1.SetActive (true);
		ControlArrow2.SetActive (true);
		StateRestart = false;
	}

	void EnabledControl1 (){
		// Zeroing FogTimer stops the BlackScreen flicker driven by TriggerTwo1.
		TriggerTwo1.FogTimer = 0;
		VariblesGlobal.CameraOff = true;
		VariblesGlobal.MoveOff = true;
		Control1.SetActive (true);
		Control2.SetActive (true);
		VariblesGlobal.ControllOff = true;
		ControlArrow1.SetActive (false);
		ControlArrow2.SetActive (false);
		BlackScreen.SetActive (false);
		StateRestart = true;
		transform.position = new Vector3 (32.36f, 2f, -18.82f);
		gameObject.SetActive (false);
	}

	void EnabledControl2 (){
		VariblesGlobal.CameraOff = true;
		VariblesGlobal.MoveOff = true;
		Control1.SetActive (true);
		Control2.SetActive (true);
		VariblesGlobal.ControllOff = true;
		ControlArrow1.SetActive (false);
		ControlArrow2.SetActive (false);
		Trigger1.SetActive (false);
		BlackScreen.SetActive (false);
		gameObject.SetActive (false);
	}
}
