/*
 * Runs a timed speed boost through the shared VariblesGlobal statics. A hand-drop click with the
 * hand within 2 units, or a mouse release with the player within 3 units, turns on the sound and
 * sets SpeedBoost to 1; Update counts TimerBoost down, then clears SpeedBoost and silences the
 * sound.
 */
using UnityEngine;

public class SMachine : MonoBehaviour
{
	//	Other Object
	GameObject MePlayer;
	GameObject MeHand;
	public float TimerBoost = 30;
	private float TimerBoostStart;
	private bool TimerBoostBool;


	public GameObject Sound;

	void Start()
	{
		TimerBoostStart = TimerBoost;

		MePlayer = GameObject.FindWithTag ("Player");
		MeHand = GameObject.FindWithTag ("MyHand");

		VariblesGlobal.SpeedBoost = 0;
	}

	void Update()
	{
		if (Vector3.Distance (MeHand.transform.position, this.transform.position) <= 2) 
		{
			VariblesGlobal.ShowHand = true;
			if (VariblesGlobal.ClickHandDrop) 
			{
				//	Turn On Sound;
				Sound.SetActive(true);

				VariblesGlobal.ClickHandDrop = false;
				TimerBoostBool = true;
				VariblesGlobal.SpeedBoost = 1;
			}
		}

		if (TimerBoostBool) 
		{
			TimerBoost -= Time.deltaTime;
			if (TimerBoost <= 0) 
			{
				// Restores the Inspector value so the next boost lasts the full duration.
				TimerBoost = TimerBoostStart;
				TimerBoostBool = false;
				VariblesGlobal.SpeedBoost = 0;

				//	Turn Off Sound;
				Sound.SetActive(false);
			}
		}
	}

	void OnMouseUp()
	{
		//	Budget Vending Machine;

		if (Vector3.Distance(MePlayer.transform.position , this.transform.position) <= 3) 
		{
			//	Turn On Sound;
			Sound.SetActive(true);

			TimerBoostBool = true;
			VariblesGlobal.SpeedBoost = 1;
		}
	}
}
