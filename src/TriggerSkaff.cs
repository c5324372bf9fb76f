/*
 * Each player entry pushes the Shkaff rigidbody with a fixed force and turns its sound on.
 */
using UnityEngine;

public class TriggerSkaff : MonoBehaviour {

	public GameObject Shkaff;
	public GameObject SoundShkaff;

	void OnTriggerEnter(Collider other){
		if (other.tag == "Player") {
			Shkaff.transform.GetComponent<Rigidbody>().AddForce(new Vector3(-755f, 330f, 322f));
			SoundShkaff.SetActive (true);
		}
	}
}
