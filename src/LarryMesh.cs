/*
 * Runs a chasing monster while Varibles.LarryAttack is set, with one of two behaviours chosen by
 * Varibles.MonsterLarry. In the first, the player is held in place once within 7 units, the camera
 * turns to a marker, and the monster walks up and attacks. In the other, the player can flee at a
 * raised speed while the monster follows; with no chase, it returns to a home point. Both take a
 * life from Varibles.PlayerLife after each 50-frame contact countdown and reset player, monster
 * and flags at zero lives.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class LarryMesh : MonoBehaviour {

	public Transform Player;
	NavMeshAgent navMeshAgent;

	Animator anim;

	public bool RunGirl;
	public bool SeeGirlFirst = true;
	bool MonsterWalk;

	public GameObject BloodScreen;
	public GameObject DefenceScreen;
	int TimerBlood;

	bool isLife = true;

	public Transform MonsterCamera;
	public Camera cam;

	Collider m_Collider;

	Vector3 lastPos;
	bool movingMonster;

	public GameObject Voice;
	public GameObject VoiceAttack;
	public GameObject VoiceDeath;

	public GameObject RunCanvas;
	public GameObject Control1;
	public GameObject Control2;

	Vector3 PlayerOLD;

	void Start () {
		m_Collider = GetComponent<Collider> ();
		m_Collider.enabled = false;
		navMeshAgent = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animator> ();

	}

	// Обнан
	void Update () {
		
		if (Varibles.LarryAttack) {
			
			// MonsterLarry 0 selects the first behaviour, which stops running once isLife is
			// false. Any other value runs OtherAttackFunction every frame.
			if (Varibles.MonsterLarry == 0) {
				if (isLife == true) {
					FirstAttackFunction ();
				}
			} else {
				OtherAttackFunction ();
			}
		}




	}

	//Основной алгоритм
	void FirstAttackFunction (){
		// SeeGirlFirst makes this trigger fire once per encounter; only the zero-lives handling
		// below sets it back to true.
		if (Vector3.Distance (Player.position, this.transform.position) < 7 && SeeGirlFirst == true) {
			RunGirl = true;
			SeeGirlFirst = false;
			// PlayerOLD stores where the player was caught, and writing it back each frame holds
			// the player there for the rest of the encounter.
			PlayerOLD = Player.position;
			MeSoundSteps.FonarHide ();
		}

		if (RunGirl == true) {
			Player.position = PlayerOLD;
			Vector3 direction = Player.position - this.transform.position;
			this.transform.rotation = Quaternion.Slerp (this.transform.rotation, Quaternion.LookRotation (direction), 0.1f);

			VariblesGlobal.CameraOff = false;
			cam.transform.LookAt (MonsterCamera);
			// At 2 units or more the monster keeps walking to the held position; closer than that,
			// it stops in place and attacks.
			if (Vector3.Distance (Player.position, this.transform.position) >= 2) {
				anim.SetBool ("isIdle", false);
				anim.SetBool ("isWalking", true);
				anim.SetBool ("isAttacking", false);
				anim.SetBool ("isDie", false);
				VoiceAttack.SetActive (false);
				Voice.SetActive (true);
				MonsterWalk = true;
				navMeshAgent.SetDestination (Player.position);
			}
			else {
				// Warping to its own position cancels the agent's path, so it stops where it
				// stands.
				TeleporteT(this.transform.position);
				anim.SetBool ("isIdle", false);
				anim.SetBool ("isWalking", false);
				anim.SetBool ("isAttacking", true);
				VoiceAttack.SetActive (true);
				anim.SetBool ("isDie", false);
				MonsterWalk = false;
				// A new 50-frame countdown starts only after the previous one has finished, so
				// contact costs at most one life per 50 frames.
				if (TimerBlood == 0) {
					TimerBlood = 50;
				}
			}
		}

		

		// While the countdown runs, the blood and defence screens show and the movement controls
		// are hidden. For example, TimerBlood 50 reaches 0 after 50 frames, and PlayerLife then
		// drops from 3 to 2.
		if (TimerBlood > 0) {
			BloodScreen.SetActive (true);
			DefenceScreen.SetActive (true);
			Control1.SetActive (false);
			Control2.SetActive (false);
			TimerBlood--;
			if (TimerBlood == 0) {
				Varibles.PlayerLife -= 1;
				BloodScreen.SetActive (false);
			}
		}


		if (Varibles.PlayerLife <= 0) {
			// With fewer than 10 defence clicks, player and monster return to fixed start points
			// with three lives restored. Otherwise the monster plays its death, and isLife = false
			// stops FirstAttackFunction from running again.
			if (Varibles.ClickDefence < 10) {

				VariblesGlobal.CameraOff = true;
				Varibles.PlayerLife = 3;
				RunCanvas.SetActive (false);
				BloodScreen.SetActive (false);
				DefenceScreen.SetActive (false);
				anim.SetBool ("isIdle", true);
				anim.SetBool ("isWalking", false);
				anim.SetBool ("isAttacking", false);
				anim.SetBool ("isDie", false);
				VoiceAttack.SetActive (false);
				MonsterWalk = false;
				Player.position = new Vector3 (19.27f, 1.1f, -38.91f);
				RunGirl = false;
				SeeGirlFirst = true;
				this.transform.position = new Vector3 (7, 0.1f, -22);
				navMeshAgent.SetDestination (new Vector3 (7, 0.1f, -22));
				MeSoundSteps.DeathPlayer (3,VariblesGlobalText.one_2);


			} else {
				VoiceDeath.SetActive (true);
				DefenceScreen.SetActive (false);
				VariblesGlobal.CameraOff = true;
				anim.SetBool ("isIdle", false);
				anim.SetBool ("isWalking", false);
				anim.SetBool ("isAttacking", false);
				anim.SetBool ("isDie", true);
				Voice.SetActive (false);
				VoiceAttack.SetActive (false);
				isLife = false;
				Varibles.ClickDefence = 0;
				Varibles.PlayerLife = 3;
				RunGirl = false;
				SeeGirlFirst = true;
			}

			// The controls come back in both outcomes.
			Control1.SetActive (true);
			Control2.SetActive (true);

		}

	}
		
	//Другой алгоритм
	void OtherAttackFunction () {
		
		// Here the player is not held in place: RunCanvas shows and VariblesGlobal.Speed rises to
		// 4, and the reset below puts it back to 2.
		if (Vector3.Distance (Player.position, this.transform.position) < 7 && SeeGirlFirst == true) {
			RunGirl = true;
			SeeGirlFirst = false;
			RunCanvas.SetActive (true);
			VariblesGlobal.Speed = 4;
		}
		if (RunGirl == true) {
			// The destination follows the player's current position because the player can move
			// away.
			navMeshAgent.SetDestination (Player.position);
			Vector3 direction = Player.position - this.transform.position;
			this.transform.rotation = Quaternion.Slerp (this.transform.rotation, Quaternion.LookRotation (direction), 0.1f);

			if (Vector3.Distance (Player.position, this.transform.position) > 2) {
				anim.SetBool ("isIdle", false);
				anim.SetBool ("isWalking", true);
				anim.SetBool ("isAttacking", false);
				VoiceAttack.SetActive (false);
				Voice.SetActive (true);
				MonsterWalk = true;
			} else {
				anim.SetBool ("isIdle", false);
				anim.SetBool ("isWalking", false);
				anim.SetBool ("isAttacking", true);
				VoiceAttack.SetActive (true);
				anim.SetBool ("isDie", false);
				MonsterWalk = false;
				if (TimerBlood == 0) {
					TimerBlood = 50;

				}

			}

			if (MonsterWalk == true) {
				navMeshAgent.SetDestination (Player.position);
			}
		}else {
			// With no chase, the monster heads to its home point and shows walking when it moved
			// more than 0.01 units since the last frame, otherwise idle.
			navMeshAgent.SetDestination (new Vector3 (7, 0.1f, -22));
			Vector3 delta = transform.position - lastPos;
			lastPos = transform.position;
			if (delta.magnitude > 0.01) {
				anim.SetBool ("isIdle", false);
				anim.SetBool ("isWalking", true);
				VoiceAttack.SetActive (false);
				anim.SetBool ("isAttacking", false);
				anim.SetBool ("isDie", false);
			}
			else {
				anim.SetBool ("isIdle", true);
				anim.SetBool ("isWalking", false);
				anim.SetBool ("isAttacking", false);
				anim.SetBool ("isDie", false);
				VoiceAttack.SetActive (false);
			}
		}

		// Uses the same 50-frame countdown to take a life, but without the defence screen or
		// control changes.
		if (TimerBlood > 0) {
			BloodScreen.SetActive (true);
			TimerBlood--;
			if (TimerBlood == 0) {
				Varibles.PlayerLife -= 1;
				BloodScreen.SetActive (false);
			}
		}


		// Losing all lives respawns the player and monster and re-arms the 7-unit trigger; this
		// behaviour has no defence outcome.
		if (Varibles.PlayerLife <= 0) {
			Varibles.PlayerLife = 3;
			VariblesGlobal.Speed = 2;
			RunCanvas.SetActive (false);
			BloodScreen.SetActive (false);
			anim.SetBool ("isIdle", true);
			anim.SetBool ("isWalking", false);
			anim.SetBool ("isAttacking", false);
			VoiceAttack.SetActive (false);
			MonsterWalk = false;
			Player.position = new Vector3 (29.95f, 1.1f, -12.64f);
			RunGirl = false;
			SeeGirlFirst = true;
			this.transform.position = new Vector3 (7, 0.1f, -22);
			navMeshAgent.SetDestination (new Vector3 (7, 0.1f, -22));
			MeSoundSteps.DeathPlayer (3,VariblesGlobalText.one_2);

		}

	}

	/// <summary>
	/// Stops the agent, clears its path, warps it to PosTeleport and makes that its destination so
	/// it stays put, then sets the transform to match.
	/// </summary>
	void TeleporteT(Vector3 PosTeleport){
		navMeshAgent.isStopped = true;
		navMeshAgent.ResetPath ();
		navMeshAgent.Warp (PosTeleport);
		navMeshAgent.isStopped = false;
		navMeshAgent.SetDestination (PosTeleport);
		this.transform.position = PosTeleport;
	}






}
