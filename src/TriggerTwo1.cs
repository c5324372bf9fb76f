/*
 * On player entry activates Teacher and starts a frame counter that blinks BlackScreen.
 */
using UnityEngine;

public class TriggerTwo1 : MonoBehaviour {

	public GameObject Teacher;
	public static int FogTimer = 0;
	private float OstatokDelenie;
	public GameObject BlackScreen;

	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			if(FogTimer == 0)
			{
				BlackScreen.SetActive (true);
				FogTimer = 1;
			}

			Teacher.SetActive (true);
		}
	}

	void Update ()
	{
		if(FogTimer >= 1){
			// With FogTimer counting frames, the screen turns on at 30, 60, and so on and off at
			// 15, 45, and so on; at 45 the remainder is 15.
			OstatokDelenie = FogTimer % 30;

			FogTimer = FogTimer+1;

			if(OstatokDelenie == 0)
			{
				BlackScreen.SetActive (true);
			}

			if(OstatokDelenie == 15)
			{
				BlackScreen.SetActive (false);
			}
		}
	}
}
