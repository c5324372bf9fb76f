/*
 * Runs a parking-area attacker whose chase starts when the player comes within 10 units; its mode
 * is held in the NavMeshStatus string. Each frame it faces and follows the player, switches to
 * attacking within 1.5 units, and chooses animator bools by whether it moved since the last frame.
 * During an attack, PickLeft and PickRight both above 100 knock it down for a timed DIE then UP
 * phase. If PlayerTimeDie passes 150 first, the player respawns and the encounter resets.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class mrwhoparking : MonoBehaviour {

	public Transform Player;
	NavMeshAgent navMeshAgent;

	Animator anim;

	public Transform MonsterCamera;
	Vector3 lastPos;

	bool RunNavMesh;
	bool SeeFirst = true;
	string NavMeshStatus;

	public GameObject BloodScreen;
	int BloodTimerScreen;

	public Camera cam;
	int TimerDie;

	Vector3 PlayerOLD;
	public GameObject Control0;
	public GameObject Control1;
	public GameObject ControlHandle;

	public GameObject ControlFist0;
	public GameObject ControlFist1;
	public GameObject Voice;

	int PlayerTimeDie;
	public GameObject Steps;
	public GameObject Kick;

	void Start () {
		// Zeroing both counters means presses made before this object started do not count toward
		// the knockdown.
		VariblesParking.PickLeft = 0;
		VariblesParking.PickRight = 0;

		navMeshAgent = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animator> ();
	}

	// Основной код
	void Update () {
		if (Vector3.Distance (Player.position, this.transform.position) < 10 && SeeFirst== true) {
			RunNavMesh = true;
			SeeFirst = false;
			NavMeshStatus = "GO";
		}

		// In DIE and UP the chase is suspended and TimerDie counts frames instead.
		if (NavMeshStatus != "DIE" && NavMeshStatus != "UP") {
			Vector3 direction = Player.position - this.transform.position;
			this.transform.rotation = Quaternion.Slerp (this.transform.rotation, Quaternion.LookRotation (direction), 0.1f);
			PlayerOLD = Player.position;

			if (RunNavMesh == true) {
				if (Vector3.Distance (Player.position, this.transform.position) <= 1.5f) {
					NavMeshStatus = "ATTACK";

					// Warping to its own position cancels the path, so the attacker stands still
					// while attacking.
					TeleporteT (this.transform.position);
				} else {
					navMeshAgent.SetDestination (Player.position);
					NavMeshStatus = "IDLE";
				}

			}
		} else {
			// For example, frames 501 to 770 show UP, and frame 771 sets IDLE and resets TimerDie
			// to 0, so the chase resumes.
			TimerDie++;
			if (TimerDie > 500) {
				NavMeshStatus = "UP";
			}

			if (TimerDie > 770) {
				NavMeshStatus = "IDLE";
				TimerDie = 0;
			}
		}

		Vector3 delta = transform.position - lastPos;
		lastPos = transform.position;
		// Any movement overrides the status with RUN. Only when standing still does the switch map
		// the status to animator bools, and only the ATTACK case advances BloodTimerScreen.
		if (delta.magnitude > 0.01) {
			anim.SetBool ("isIdle", false);
			anim.SetBool ("isWalking", true);
			anim.SetBool ("isAttacking", false);
			anim.SetBool ("isDie", false);
			anim.SetBool ("isUp", false);

			NavMeshStatus = "RUN";
			Steps.SetActive (true);
		} else {
			Steps.SetActive (false);
			switch (NavMeshStatus) {

			case "ATTACK":
				anim.SetBool ("isIdle", false);
				anim.SetBool ("isWalking", false);
				anim.SetBool ("isAttacking", true);
				anim.SetBool ("isDie", false);
				anim.SetBool ("isUp", false);
				BloodTimerScreen++;
				break;

			case "IDLE":
				anim.SetBool ("isIdle", true);
				anim.SetBool ("isWalking", false);
				anim.SetBool ("isAttacking", false);
				anim.SetBool ("isDie", false);
				anim.SetBool ("isUp", false);
				break;

			case "DIE":
				anim.SetBool ("isIdle", false);
				anim.SetBool ("isWalking", false);
				anim.SetBool ("isAttacking", false);
				anim.SetBool ("isDie", true);
				anim.SetBool ("isUp", false);
				break;

			case "UP":
				anim.SetBool ("isIdle", false);
				anim.SetBool ("isWalking", false);
				anim.SetBool ("isAttacking", false);
				anim.SetBool ("isDie", false);
				anim.SetBool ("isUp", true);
				break;

			default:
				anim.SetBool ("isIdle", true);
				anim.SetBool ("isWalking", false);
				anim.SetBool ("isAttacking", false);
				anim.SetBool ("isDie", false);
				anim.SetBool ("isUp", false);
				break;
			}
		}



		// PlayerTimeDie counts frames of the attack cycle. Past 150, the player moves to a respawn
		// point, the 10-unit trigger is re-armed and the attacker is sent to a fixed point.
		if (PlayerTimeDie > 150) {
			RunNavMesh = false;
			SeeFirst = true;
			NavMeshStatus = string.Empty;
			VariblesParking.ZombieUP = false;
			VariblesParking.PickLeft = 0;
			VariblesParking.PickRight = 0;
			Control0.SetActive (true);
			Control1.SetActive (true);
			VariblesGlobal.CameraOff = true;
			VariblesGlobal.ControllOff = true;
			BloodTimerScreen = 0;
			BloodScreen.SetActive (false);
			ControlFist0.SetActive (false);
			ControlFist1.SetActive (false);
			PlayerTimeDie = 0; 
			Kick.SetActive (false);
			MeSoundSteps.DeathPlayer (3,VariblesGlobalText.park_1);
			Player.position = new Vector3 (45.51f, 2f, -55.21f);
			anim.SetBool ("isIdle", true);
			anim.SetBool ("isWalking", false);
			anim.SetBool ("isAttacking", false);
			anim.SetBool ("isDie", false);
			anim.SetBool ("isUp", false);
			navMeshAgent.SetDestination (new Vector3 (3, 0.3f, -94));
		}

		//уНичтожение майка при активации кнопок
		if (VariblesParking.PickLeft > 100 && VariblesParking.PickRight > 100 && NavMeshStatus == "ATTACK") {
			// This applies only while the status is ATTACK. Zeroing BloodTimerScreen and
			// PlayerTimeDie ends the attack cycle and the respawn count.
			NavMeshStatus = "DIE";

			VariblesParking.PickLeft = 0;
			VariblesParking.PickRight = 0;
			Control0.SetActive (true);
			Control1.SetActive (true);
			VariblesGlobal.CameraOff = true;
			VariblesGlobal.ControllOff = true;
			BloodTimerScreen = 0;
			BloodScreen.SetActive (false);
			ControlFist0.SetActive (false);
			ControlFist1.SetActive (false);
			PlayerTimeDie = 0;
			Kick.SetActive (false);
		}


		//Атака майка
		if (BloodTimerScreen>=1) {
			// Once BloodTimerScreen reaches 1, this block runs every frame: it swaps movement
			// controls for fist controls and aims the camera. Blood shows for counts 49 to 59, and
			// at 60 the count wraps back to 1.
			Kick.SetActive (true);
			NavMeshStatus = "ATTACK";
			Player.position = PlayerOLD;
			VariblesGlobal.CameraOff = false;
			cam.transform.LookAt (MonsterCamera);
			Control0.SetActive (false);
			Control1.SetActive (false);
			ControlFist0.SetActive (true);
			ControlFist1.SetActive (true);
			VariblesGlobal.ControllOff = false;

			if (BloodTimerScreen > 48 && BloodTimerScreen < 60) {
				BloodScreen.SetActive (true);
			} else {
				BloodScreen.SetActive (false);
			}

			if (BloodTimerScreen >= 60) {
				BloodTimerScreen = 1;
			}
			PlayerTimeDie++;
		}
	}

	/// <summary>
	/// Stops the agent, clears its path and warps it to PosTeleport, which also becomes its
	/// destination so it stays there.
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
