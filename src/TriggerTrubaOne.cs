/*
 * Once the exit key is held, player entry hides Truba and turns on its sound.
 */
using UnityEngine;

public class TriggerTrubaOne : MonoBehaviour {

	public GameObject Truba;
	public GameObject SoundTruba;

	void OnTriggerEnter(Collider other){
		if (other.tag == "Player") {
			if(VariblesTwo.KeyExit == true){
				Truba.SetActive(false);
				SoundTruba.SetActive(true);
			}
		}
	}
}
