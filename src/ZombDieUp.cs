using UnityEngine;
using UnityEngine.AI;
using System;

/// <summary>
/// Enemy state machine: 0 lies dead at its spawn, 1 rises and turns within 8 units, 2 chases, 3
/// attacks and resets the player. Clearing VariblesParking.ZombieUP sends it back to 0.
/// </summary>
public class ZombDieUp : MonoBehaviour {
	//nav mesh agent.
	private NavMeshAgent navMeshAgent;

	//state
	private int State = 0;

	//Spawn pos
	Vector3 spawnPos;

	//Remember Player position.
	private GameObject MePlayer;
	private GameObject MeCamera;

	//Детальная анимация ( посмотрите как работает методы ) 
	private string AnimT2 = String.Empty;

	public GameObject Voice1;
	public GameObject Voice2;

	float TimerDie = 1.0f;

	// Use this for initialization
	private void Start () 
	{
		navMeshAgent = GetComponent<NavMeshAgent> ();

		MePlayer = GameObject.FindWithTag ("Player");
		MeCamera = GameObject.FindWithTag ("MainCamera");

		spawnPos = gameObject.transform.position;

		SetAnimate ("isDie");
	}

	// Update is called once per frame
	void Update() 
	{
		// Reset to 2 every frame; State_2 raises it to 3 later in the same frame, so 3 holds only
		// while chasing.
		VariblesGlobal.Speed = 2.0f;

		// Checked before the switch, so the reset in YouDie lays the enemy down on the next frame.
		if (!VariblesParking.ZombieUP) 
		{
			State = 0;
		}

		switch (State) //switch the AI State
		{
		case 0:
			State_0 ();  //Hoding position

			if (VariblesParking.ZombieUP) 
			{
				State = 1;
			}

			break;
		case 1: //Go to Player.
			State_1 ();
			break;
		case 2:
			State_2 ();
			break;
		case 3:
			State_3 ();
			break;
		}
	}

	//По отдельности состояние.
	private void State_0()
	{
		navMeshAgent.SetDestination (spawnPos);
		// Position is forced as well as the destination, so the agent cannot drift off its spawn
		// while lying down.
		this.transform.position = spawnPos;

		SetAnimate ("isDie");

		Voice1.SetActive (false);
	}

	//По отдельности состояние.
	private void State_1()
	{
		//Get Distance to player
		if (Vector3.Distance (MePlayer.transform.position, this.transform.position) <= 8) 
		{
			SetAnimate ("isUp");

			//Turn To Player
			var targetPosition = MePlayer.transform.position - this.transform.position;
			// t = 0.01 closes about 1% of the remaining angle per frame, so the turn is slow and
			// depends on frame rate.
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(targetPosition), 0.01f);

			Voice1.SetActive (true);
		}

		if (Vector3.Distance (MePlayer.transform.position, this.transform.position)  <= 5) //when distance 5 mtr.
		{
			State = 2; //Go to next state / Attack.
		}
	}

	//По отдельности состояние.
	private void State_2()
	{
		//Скорость ходьбы Врага
		VariblesGlobal.Speed = 3f;

		//Turn To Player
		if (Vector3.Distance (MePlayer.transform.position, this.transform.position) <= 5) //when distance 5 mtr.
		{
			var targetPosition2 = new Vector3(MePlayer.transform.position.x, 0.1f, MePlayer.transform.position.z) - this.transform.position;
			// t = 1 snaps straight to the target rotation.
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(targetPosition2), 1f);
		}

		navMeshAgent.SetDestination (new Vector3 (MePlayer.transform.position.x, 0.1f, MePlayer.transform.position.z));

		//Get Distance to player
		if (Vector3.Distance (MePlayer.transform.position, this.transform.position) <= 2) //when distance 2 mtr.
		{
			State = 3; //Go to next state / Death.
		} 
		else 
		{
			SetAnimate ("isWalking");
		}

	}

	//По отдельности состояние.
	private void State_3()
	{
		Voice2.SetActive (true);

		SetAnimate ("isAttack");

		MeSoundSteps.AttackPlayer (1.0f);

		YouDie ();
	}

	void YouDie()
	{
		// Called every frame in state 3, so the reset fires about 1 second after the attack
		// starts. The timer is restored to 1 for the next attack.
		TimerDie = TimerDie - Time.deltaTime;

		if (TimerDie < 0.0f) 
		{
			VariblesParking.ZombieUP = false;

			//Перезагрузка в начале точки.
			MePlayer.transform.position = new Vector3 (45.51f, 2f, -55.21f);

			MeSoundSteps.DeathPlayer (3f, VariblesGlobalText.one_2);

			Voice2.SetActive (false);

			TimerDie = 1.0f; 
		}
	}

	//Animate :
	void SetAnimate(string AnimT)
	{
		// Sent only on change. All four flags are cleared before one is set, so at most one is
		// true.
		if (AnimT2 != AnimT)
		{
			AnimT2 = AnimT;

			this.GetComponent<Animator> ().SetBool ("isDie", false);
			this.GetComponent<Animator> ().SetBool ("isWalking", false);
			this.GetComponent<Animator> ().SetBool ("isUp", false);
			this.GetComponent<Animator> ().SetBool ("isAttack", false);

			this.GetComponent<Animator> ().SetBool (AnimT, 	 true);
		}
	}
}
