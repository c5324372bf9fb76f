/*
 * Each frame, turns the object level toward PlayerME; within 30 units it also moves it forward,
 * and deactivates it once closer than 1 unit.
 */
using UnityEngine;
using UnityEngine.UI;

public class GirlMonster : MonoBehaviour {

	public Transform PlayerME;
	bool Attack;

	AudioSource audioSource;

	void Update () {
		Vector3 direction = PlayerME.position - this.transform.position;
		// Zeroing y keeps the facing level, so height differences never tilt the object; a Slerp
		// factor of 1 snaps straight to the target rotation.
		direction.y = 0;

		this.transform.rotation = Quaternion.Slerp (this.transform.rotation, Quaternion.LookRotation (direction), 1);

		if (direction.magnitude < 30) {
			this.transform.Translate (0, 0, 0.3f);
			if (direction.magnitude < 1) {
				Attack = true;
			}
			if (Attack) {
				this.gameObject.SetActive (false);
			}
		}	
	}
}
