using UnityEngine;
using UnityEngine.AI;
using System;

/// <summary>
/// Same flow as ZombDieUp but without an attack state: reaching 2 units resets the player at once,
/// with no timer or Voice2.
/// </summary>
public class ZombieDieUp2 : MonoBehaviour {
	//nav mesh agent.
	private NavMeshAgent navMeshAgent;

	//animator.
	private Animator anim;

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

	// Use this for initialization
	private void Start () 
	{
		navMeshAgent = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animator> ();

		MePlayer = GameObject.FindWithTag ("Player");
		MeCamera = GameObject.FindWithTag ("MainCamera");

		spawnPos = gameObject.transform.position;

		SetAnimate ("isDie");
	}

	// Update is called once per frame
	void Update() 
	{
		// Reset to 2 each frame; State_2 sets 3 afterwards while chasing.
		VariblesGlobal.Speed = 2.0f;

		if (!VariblesParking.ZombieUP) 
		{
			State = 0;
		}

		switch (State) //switch the AI State
		{
		case 0:
			State_0 ();   //Hoding position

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
		}
	}

	//По отдельности состояние.
	private void State_0()
	{
		navMeshAgent.SetDestination (spawnPos);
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
			Voice1.SetActive (true);
		}

		if (Vector3.Distance (MePlayer.transform.position, this.transform.position)  <= 5) //when distance 5 mtr.
		{
			//Turn To Player
			var targetPosition = MePlayer.transform.position - this.transform.position;
			// t = 1 snaps to face the player once, on entering the chase.
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(targetPosition), 1f);

			State = 2; //Go to next state / Attack.
		}
	}

	//По отдельности состояние.
	private void State_2()
	{
		//Скорость ходьбы Врага
		VariblesGlobal.Speed = 3f;

		SetAnimate ("isWalking");

		var targetPosition = MePlayer.transform.position - this.transform.position;
		// t = 0.1 per frame gives a gradual, frame-rate-dependent turn.
		this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(targetPosition), 0.1f);

		navMeshAgent.SetDestination (MePlayer.transform.position);

		//Get Distance to player
		if (Vector3.Distance (MePlayer.transform.position, this.transform.position)  <= 2) //when distance 2 mtr.
		{
			// Clearing ZombieUP makes Update return this enemy to state 0 on the next frame.
			YouDie ();
		}
	}

	void YouDie()
	{
		VariblesParking.ZombieUP = false;

		//Перезагрузка в начале точки.
		MePlayer.transform.position = new Vector3 (45.51f, 2f, -55.21f);

		MeSoundSteps.DeathPlayer (3f, VariblesGlobalText.one_2);
	}

	//Animate :
	void SetAnimate(string AnimT)
	{
		// Only three flags are cleared here, so only those three names keep a single flag on.
		if (AnimT2 != AnimT)
		{
			AnimT2 = AnimT;

			anim.SetBool ("isDie", false);
			anim.SetBool ("isWalking", false);
			anim.SetBool ("isUp", false);

			anim.SetBool (AnimT, 	 true);
		}
	}
}
