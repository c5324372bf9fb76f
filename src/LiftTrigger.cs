/*
 * On player entry plays the death sound and an attack, then 2 seconds later teleports the player
 * to a fixed point and reports a death with the two_8 text.
 */
using UnityEngine;

public class LiftTrigger : MonoBehaviour {

	public GameObject Player;
	public GameObject SoundDeath;
	private int State;
	private float timeLeft = 2f;  

	void OnTriggerEnter(Collider other){
		if (other.tag == "Player") {
			State = 1;
			SoundDeath.SetActive (true);
			MeSoundSteps.AttackPlayer (3);
			timeLeft = 2f;
		}
	}

	void Update ()
	{
		if (State == 1) {
			timeLeft -= Time.deltaTime; 
			if (timeLeft < 0) {
				SoundDeath.SetActive (false);
				Player.transform.position = new Vector3 (27f, 2f, -64f);
				MeSoundSteps.DeathPlayer (3, VariblesGlobalText.two_8);
				State = 0;
			}
		}
	}
}
