/*
 * Prelude to the Parking level: stores PreParking as the level and save point with the
 * sensitivity, shows comic text, raises ShowADS after 15 seconds and moves on to Parking once
 * ShowADSclosed is true.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CI.QuickSave;

public class PreParking : MonoBehaviour {

	public GameObject TextC;
	private string LoadSceneNameTT = "Parking";
	private string LoadSceneTT = "UI_loading";
	private float timeLeft = 15f;
	private bool Status = true;
	private bool ShowADS = true;

	void Start ()
	{
		VariblesGlobal.ShowADSclosed = false;
		VariblesGlobal.DataLevel = "Pre" + LoadSceneNameTT;
		var writer = QuickSaveWriter.Create("save.txt");
		writer.Write("Key1", "Pre" + LoadSceneNameTT);
		writer.Write("Key2", VariblesGlobal.DataSensitivity);
		writer.Commit();
		TextC.GetComponent<Text> ().text = VariblesGlobalText.comics_2;
	}

	void Update ()
	{
		if(Status == true){
			timeLeft -= Time.deltaTime;

			if(timeLeft < 0){
				Status = false;
				VariblesGlobal.ShowADS = true;
			}
		}
		// Checked every frame apart from the timer, so the level loads whenever the flag turns
		// true, even before the 15 seconds pass.
		if(VariblesGlobal.ShowADSclosed == true){
			NextLevel ();
		}
	}

	void NextLevel ()
	{
		VariblesGlobal.LoadSceneName = LoadSceneNameTT;
		SceneManager.LoadScene (LoadSceneNameTT);
	}
}
