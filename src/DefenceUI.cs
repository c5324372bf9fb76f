/*
 * Button handlers for the on-screen controls that raise or set shared static counters and flags
 * for other scripts to poll; ElectroshokerClick jumps both pick counters to 1000, the value
 * Hunter666Two checks to win its attack.
 */
using UnityEngine;

public class DefenceUI : MonoBehaviour {
	private AudioSource Audio;
	public AudioClip ElectroShokerSound;


	void Start ()
	{
		Audio = GetComponent<AudioSource>();
		Audio.volume = 1;
	}

	public void DevenceARA ()
	{
		Varibles.ClickDefence = Varibles.ClickDefence + 1;
	}

	public void PickLeft ()
	{
		VariblesParking.PickLeft = VariblesParking.PickLeft + 1;
	}

	public void PickRight ()
	{
		VariblesParking.PickRight = VariblesParking.PickRight + 1;
	}

	public void ElectroshokerClick ()
	{
		VariblesParking.PickLeft = 1000;
		VariblesParking.PickRight = 1000;
		// Skipping while a clip plays keeps rapid taps from stacking sounds.
		if (!Audio.isPlaying)
		{
			Audio.PlayOneShot(ElectroShokerSound);
		}
	}

	public void FonarClick ()
	{
		if(MeSoundSteps.FonarStatus == true){
			MeSoundSteps.FonarHide ();
		}else{
			MeSoundSteps.FonarShow ();
		}
	}

	public void ClickHandDrop ()
	{
		VariblesGlobal.ClickHandDrop = true;
	}
}
