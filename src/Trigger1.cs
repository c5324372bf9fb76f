/*
 * When the player first enters the trigger, activates Monster, pushes DoorZombie, plays this
 * object's sound and adds a broken-camera glitch effect to the main camera. Update removes the
 * effect about five seconds later. State goes from 0 to 1 to 2, so each step happens once.
 */
using UnityEngine;
using UnityEngine.UI;

using Ibuprogames.VideoGlitchesAsset;

public class Trigger1 : MonoBehaviour {

	public GameObject Monster;
	public GameObject DoorZombie;

	 AudioSource audioSource;
	 int State;

	GameObject MyCamera;
	VideoGlitchBrokenCamera BrokenCamera;

	bool audioSourceB = true;
	float timeLeft = 5;

	void Start () {
		// The camera is looked up once here, and OnTriggerEnter relies on it to attach the effect.
		MyCamera = GameObject.FindWithTag ("MainCamera");
		audioSource = GetComponent<AudioSource>();
	}

	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			if (State == 0) {
				State = 1;
				Monster.SetActive (true);
				DoorZombie.transform.GetComponent<Rigidbody> ().AddForce (new Vector3(440,0,0));

				if (audioSourceB) {
					audioSourceB = false;
					audioSource.Play ();
					BrokenCamera = MyCamera.gameObject.AddComponent<VideoGlitchBrokenCamera>();
				}
			}
		}
	}

	void Update () {
		if (State == 1) {
			timeLeft -= Time.deltaTime;
			// timeLeft counts down in seconds from 5 using frame time, so the delay does not
			// depend on frame rate.
			if (timeLeft < 0) {
				State = 2;
				Destroy (BrokenCamera);
			}
		}
	}
}
