/*
 * Runs a monster state machine keyed by State: 0 stands at the spawn pose and switches voice and
 * animation when the player is within 5 units; 668 chases; 669 is a 3-second forced attack in
 * which the player must use the defence buttons; 700 plays the death. Chasing starts only once
 * both Electrical flags are true and the player is within 12 units. The attack outcome is read
 * from VariblesParking.PickLeft, which DefenceUI raises to 1000 with the electroshocker.
 */
using UnityEngine;

public class Hunter666Two : MonoBehaviour {
	

	private UnityEngine.AI.NavMeshAgent navMeshAgent;
	private Animator anim;

	private string AnimT2;
	private int State = 0;
	private int Timer1 = 0;
	private int TimerMax = 0;
	private int TimerAttack = 0;

	private Vector3 position;
	private Quaternion rotation;

	private GameObject MePlayer;
	private GameObject MeCamera;
	public GameObject fistLeft;
	public GameObject fistRight;
	public GameObject Control0;
	public GameObject Control1;
	public GameObject Voice;
	public GameObject VoiceAttack;

	public GameObject Death;
	public GameObject Girl;


	private float timeLeft = 10f;
	private float timeLeft2 = 3; 

	void Start () 
	{
		VariblesGlobal.Speed = 2;
		// Cleared so counts from earlier attempts cannot decide the first attack.
		VariblesParking.PickLeft = 0;
		VariblesParking.PickRight = 0;

		// Spawn pose kept for State0 to pin the monster in place and for the warp back after a
		// failed attack.
		position = gameObject.transform.position;
		rotation = gameObject.transform.rotation;
		navMeshAgent = GetComponent<UnityEngine.AI.NavMeshAgent> ();
		anim = GetComponent<Animator>();
		TimerMax = Random.Range (100, 150);

		MePlayer = GameObject.FindWithTag ("Player");
		MeCamera = GameObject.FindWithTag ("MainCamera");
	}

	void Update () 
	{

		// The State < 666 guard keeps this check from dragging an attacking (669) or dead (700)
		// monster back into the chase.
		if(VariblesTwo.Electrical1 == true & VariblesTwo.Electrical2 == true & State < 666){
			if(Vector3.Distance(transform.position, MePlayer.transform.position) <= 12f){
				State = 668;
			}
		}

		switch (State){
		case 0:
			//Chill
			State0 ();
			break;
		case 668:
			State668 ();
			break;
		case 669:
			State669 ();
			break;
		case 700:
			State700 ();
			break;
		}
			
	}


	void State668(){
		Debug.Log (State);
		Debug.Log (MePlayer.transform.position);
		navMeshAgent.SetDestination (MePlayer.transform.position);
		navMeshAgent.speed = 3;
		SetAnimate("isWalk");
		if(Vector3.Distance(transform.position, MePlayer.transform.position) <= 2.5f){
			State = 669;
		}
	}


	void State669(){
		VoiceAttack.SetActive (true);
		Voice.SetActive (false);
		fistLeft.SetActive (true);
		fistRight.SetActive (true);
		Control0.SetActive (false);
		Control1.SetActive (false);
		SetAnimate("isAttack2");
		MeSoundSteps.AttackPlayer (1f);
		// timeLeft2 starts at 3, so the player has about 3 seconds before the outcome is decided.
		timeLeft2 -= Time.deltaTime; 
		MeCamera.transform.LookAt (new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 1f, gameObject.transform.position.z));
		VariblesGlobal.CameraOff = false;
		VariblesGlobal.ControllOff = false;
		Vector3 direction = MePlayer.transform.position - transform.position;
		// A factor of 0.8 turns the monster 80% of the remaining angle toward the player on each
		// frame.
		transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(direction), 0.8f);
		if (timeLeft2 < 0) {
			// Only PickLeft is compared: one electroshocker press gives 1000 and kills the
			// monster, while three PickLeft taps leave 3 and the player dies.
			if(VariblesParking.PickLeft >= 1000)
			{
				State = 700;
				VariblesParking.PickLeft = 0;
				VariblesParking.PickRight = 0;
			}
			else
			{
				State = 0;
				MeSoundSteps.DeathPlayer (3, VariblesGlobalText.two_2);
				MePlayer.transform.position = new Vector3 (28f, 2f, -25f);
				navMeshAgent.isStopped = true;
				navMeshAgent.ResetPath();
				navMeshAgent.Warp (position);
				navMeshAgent.isStopped = false;
				navMeshAgent.SetDestination (position);
			}
			ResetCanvas ();
		}
	}


	void State700(){
		Death.SetActive (true);
		VoiceAttack.SetActive (false);
		Voice.SetActive (false);
		SetAnimate("isDie");
	}


	void State0(){
		SetAnimate("isIdle");
		gameObject.transform.position = position;
		gameObject.transform.rotation = rotation;
		if(Vector3.Distance(transform.position, MePlayer.transform.position) <= 5f){
			SetAnimate("isAttack2");
			VoiceAttack.SetActive (true);
			Voice.SetActive (false);
		}else{
			VoiceAttack.SetActive (false);
			Voice.SetActive (true);
		}
	}

	void SetAnimate (string AnimT)
	{
		// Skipping repeats keeps states that run every frame from resetting the animator bools on
		// each frame.
		if(AnimT2 != AnimT){
			AnimT2 = AnimT;

			anim.SetBool("isIdle", false);
			anim.SetBool("isWalk", false);
			anim.SetBool("isRun", false);
			anim.SetBool("isAttack1", false);
			anim.SetBool("isAttack2", false);
			anim.SetBool("isDie", false);

			anim.SetBool(AnimT, true);
		}
	}

	void ResetCanvas ()
	{
		fistLeft.SetActive (false);
		fistRight.SetActive (false);
		Control0.SetActive (true);
		Control1.SetActive (true);
		VariblesGlobal.CameraOff = true;
		timeLeft = 10f;
		timeLeft2 = 3; 
		VariblesGlobal.Speed = 2;
	}
}
