/*
 * Drives a monster that chases the player as soon as it is active; within 7 units it speeds up to
 * 20 with the attack voice and running animation, and within 2 units it kills the player,
 * teleports both the player and itself, then after 3 seconds silences the voice and deactivates
 * itself, left in state 1 so it chases again when reactivated.
 */
using UnityEngine;

public class GirlTwo_2 : MonoBehaviour {
	
	private UnityEngine.AI.NavMeshAgent navMeshAgent;
	private Animator anim;
	public GameObject Target1;
	public GameObject Target2;
	public GameObject Player;
	public GameObject Voice1;
	private int StateMonster = 1;
	private float timeLeft; 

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
		case 1:
			StateMonster_1 ();
			break;
		case 2:
			StateMonster_2 ();
			break;
		}
	}

	void StateMonster_1(){
		navMeshAgent.SetDestination(Player.transform.position);
		// Refilled on each chase frame so state 2 always counts down a full 3 seconds.
		timeLeft = 3f;
		if(Vector3.Distance(Player.transform.position, transform.position) <= 7f){
			navMeshAgent.speed = 20;
			Voice1.SetActive (true);
			anim.SetBool("isIdle", false);
			anim.SetBool("isWalking", true);
			anim.SetBool("isAttacking", false);
			anim.SetBool("isWalking2", false);
		}else{
			anim.SetBool("isIdle", false);
			anim.SetBool("isWalking", false);
			anim.SetBool("isAttacking", false);
			anim.SetBool("isWalking2", true);
		}

		if(Vector3.Distance(Player.transform.position, transform.position) <= 2f){
			navMeshAgent.speed = 5;
			MeSoundSteps.DeathPlayer (3, VariblesGlobalText.two_9);
			Player.transform.position = new Vector3 (27f, 2f, -64f);
			TeleporteT (new Vector3 (12.09f, 0.6f, -94.51f));
			StateMonster = 2;
		}
	}

	void StateMonster_2(){
		anim.SetBool("isIdle", false);
		anim.SetBool("isWalking", false);
		anim.SetBool("isAttacking", false);
		anim.SetBool("isWalking2", true);
		timeLeft -= Time.deltaTime; 
		if (timeLeft < 0) {
			Voice1.SetActive (false);
			StateMonster = 1;
			this.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Stops the agent and clears its path before Warp so it does not resume the old route, then
	/// targets the new spot so it stays there.
	/// </summary>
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
