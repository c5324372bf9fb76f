/*
 * Drives a patrolling monster through two states: state 0 walks between Target1 and Target2 and
 * switches to a fast chase when the player comes within 7 units; state 1 runs at the player and,
 * on reaching 2 units, kills and relocates the player and returns to patrol. After a catch, State2
 * keeps the attack voice on for 3 seconds before patrol turns it off.
 */
using UnityEngine;

public class GirlTwo_1 : MonoBehaviour {
	
	private UnityEngine.AI.NavMeshAgent navMeshAgent;
	private Animator anim;

	public GameObject Target1;
	public GameObject Target2;
	public GameObject Player;
	public GameObject VoiceAttack;
	/// <summary>
	/// Starts at 2 so the first leg heads to Target2.
	/// </summary>
	private int CurrentTarget = 2;
	private int StateMonster;

	private float timeLeft; 
	private int State2;

	void Start () 
	{
		navMeshAgent = this.GetComponent<UnityEngine.AI.NavMeshAgent> ();
		anim = GetComponent<Animator>();
		anim.SetBool("isIdle", false);
		anim.SetBool("isWalking", false);
		anim.SetBool("isAttacking", false);
		anim.SetBool("isWalking2", true);
	}

	void Update () 
	{
		switch (StateMonster){
		case 0:
			StateMonster_0 ();
			break;
		case 1:
			StateMonster_1 ();
			break;
		}
	}

	void StateMonster_0(){
		if(CurrentTarget == 2){navMeshAgent.SetDestination(Target2.transform.position);}
		if(CurrentTarget == 1){navMeshAgent.SetDestination(Target1.transform.position);}
			
		// Arriving within 1 unit flips the target; reaching Target2 sets CurrentTarget to 1, so
		// the next frame heads to Target1.
		if(Vector3.Distance(Target1.transform.position, transform.position) <= 1f){
			CurrentTarget = 2;
		}
		if(Vector3.Distance(Target2.transform.position, transform.position) <= 1f){
			CurrentTarget = 1;
		}

		if(Vector3.Distance(Player.transform.position, transform.position) <= 7f){
			navMeshAgent.speed = 20;
			VoiceAttack.SetActive (true);
			anim.SetBool("isIdle", false);
			anim.SetBool("isWalking", true);
			anim.SetBool("isAttacking", false);
			anim.SetBool("isWalking2", false);
			StateMonster = 1;
		}else{
			navMeshAgent.speed = 4;
		}

		if(State2 == 1){
			timeLeft -= Time.deltaTime; 
			if (timeLeft < 0) {
				VoiceAttack.SetActive (false);
				State2 = 0;
			}
		}
	}


	void StateMonster_1(){
		// Reset every chase frame so the countdown in state 0 after a catch always starts from a
		// full 3 seconds.
		timeLeft = 3f;
		navMeshAgent.SetDestination(Player.transform.position);
		if(Vector3.Distance(Player.transform.position, transform.position) <= 2f){
			MeSoundSteps.DeathPlayer (3, VariblesGlobalText.one_2);
			Player.transform.position = new Vector3 (41.64f, 2f, -18.35f);
			StateMonster = 0;
			anim.SetBool("isIdle", false);
			anim.SetBool("isWalking", false);
			anim.SetBool("isAttacking", false);
			anim.SetBool("isWalking2", true);
			State2 = 1;
		}
	}


	void TeleporteT (Vector3 PosTeleport)
	{
		navMeshAgent.isStopped = true;
		navMeshAgent.ResetPath();
		navMeshAgent.Warp (PosTeleport);
		navMeshAgent.isStopped = false;
		navMeshAgent.SetDestination (PosTeleport);
		transform.position = PosTeleport;
	}
}
