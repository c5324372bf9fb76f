/*
 * Keeps the character in its idle animation until VariblesParking.StateGirlDog1 becomes 1, then
 * silences HelpSound, shows Dog and switches the animator to its death state.
 */
using UnityEngine;
using UnityEngine.UI;

public class TeacherDeath : MonoBehaviour {

	public Transform Target;
	public Transform Player;

	Animator anim;

	int State;
	public GameObject Dog;
	public GameObject HelpSound;

	void Start () {
		anim = GetComponent<Animator> ();
	}

	void Update () {
		if (State == 0) {
			anim.SetBool ("isIdle", true);
			anim.SetBool ("isWalking", false);
			anim.SetBool ("isAttacking", false);
			anim.SetBool ("isDeath", false);
		}

		// Runs every frame while the value is 1. Setting State to 1 keeps the idle block above
		// from setting the bools back to idle on later frames.
		if (VariblesParking.StateGirlDog1 == 1) {
			HelpSound.SetActive (false);
			State = 1;
			Dog.SetActive (true);
			anim.SetBool ("isIdle", false);
			anim.SetBool ("isWalking", false);
			anim.SetBool ("isAttacking", false);
			anim.SetBool ("isDeath",  true);
		}



	}
}
