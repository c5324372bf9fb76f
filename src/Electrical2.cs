/*
 * Switches one of two breakers from red to green when the player is within 3 units, either by
 * clicking it or by the hand-drop button while the hand object is within 1 unit; once both
 * Electrical flags in VariblesTwo are true, CloseDoors and GirlMonster1 are deactivated.
 */
using UnityEngine;

public class Electrical2 : MonoBehaviour {

	private GameObject MePlayer;
	private GameObject MeHand;
	public GameObject RED;
	public GameObject GREEN;
	public GameObject CloseDoors;
	public GameObject GirlMonster1;

	void Start ()
	{
		MePlayer = GameObject.FindWithTag ("Player");
		MeHand = GameObject.FindWithTag ("MyHand");
	}

	void Update ()
	{
		if(Vector3.Distance(MeHand.transform.position, transform.position) <= 1f){
			VariblesGlobal.ShowHand = true;
			// This script clears the click flag only while the hand is within 1 unit of the
			// breaker.
			if(VariblesGlobal.ClickHandDrop == true){
				VariblesGlobal.ClickHandDrop = false;
				if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 3f){
					RED.SetActive (false);
					GREEN.SetActive (true);
					VariblesTwo.Electrical2 = true;
				}
				if(VariblesTwo.Electrical1 & VariblesTwo.Electrical2){
					CloseDoors.SetActive (false);
					GirlMonster1.SetActive (false);
				}
			}
		}
	}

	void OnMouseUp ()
	{
		if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 3f){
			RED.SetActive (false);
			GREEN.SetActive (true);
			VariblesTwo.Electrical2 = true;
		}
		if(VariblesTwo.Electrical1 & VariblesTwo.Electrical2){
			CloseDoors.SetActive (false);
			GirlMonster1.SetActive (false);
		}
	}
}
