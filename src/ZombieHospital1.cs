using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using System;

/// <summary>
/// Only state 0 does anything, and nothing shown changes StateZ, so the agent always heads for the
/// fixed point.
/// </summary>
public class ZombieHospital1 : MonoBehaviour 
{
	//nav mesh agent.
	private NavMeshAgent navMeshAgent;

	//animator.
	private Animator anim;

	//state
	private int StateZ = 0;

	//Last pos
	Vector3 lastPos;

	//Remember Player position.
	public GameObject Player;
	public Camera cam;

	//Детальная анимация ( посмотрите как работает методы ) 
	private string AnimT2 = String.Empty;

	//Timer
	private int Timer1 = 0;
	private int Timer2 = 0;
	private int Timer3 = 0;

	public GameObject Voice1;
	public GameObject Voice2;

	// Use this for initialization
	private void Start () 
	{
		navMeshAgent = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animator> ();

		SetAnimate ("isWalk");
	}

	// Update is called once per frame
	void Update() 
	{
		switch (StateZ) //switch the AI State
		{
		case 0:
			State_0 (); //Hoding position
			break;
		case 1: 
			break;
		case 2:
			break;
		}
	}

	//По отдельности состояние.
	private void State_0()
	{
		// Set every frame, so it overrides any speed set in the inspector and makes the agent
		// creep.
		navMeshAgent.speed = 0.01f;

		navMeshAgent.SetDestination (new Vector3 (8f, 0.1f, -16f));

		// This replaces the "isWalk" set in Start on the first Update.
		SetAnimate ("isRun");
	}

	//Animate :
	void SetAnimate(string AnimT)
	{
		if (AnimT2 != AnimT)
		{
			AnimT2 = AnimT;
			anim.SetBool ("isIdle", 	 false);
			anim.SetBool ("isWalk", 	 false);
			anim.SetBool ("isRun", 	 false);
			anim.SetBool ("isAttack", 	 false);
			anim.SetBool ("isDie",  false);

			anim.SetBool (AnimT, 	 true);
		}
	}
}
