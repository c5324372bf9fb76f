/*
 * Prelude scene for the hospital level: records PreHospital as the current level, saves it with
 * the sensitivity, shows the first comic text, and after 15 seconds loads Hospital, setting it as
 * the scene name for later loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CI.QuickSave;

public class PreHospital : MonoBehaviour {

	public GameObject TextC;
	private string LoadSceneNameTT = "Hospital";
	private string LoadSceneTT = "UI_loading";
	private float timeLeft = 15f;
	private bool Status = true;
	private bool ShowADS = true;

	void Start ()
	{
		VariblesGlobal.DataLevel = "Pre" + LoadSceneNameTT;
		var writer = QuickSaveWriter.Create("save.txt");
		writer.Write("Key1", "Pre" + LoadSceneNameTT);
		writer.Write("Key2", VariblesGlobal.DataSensitivity);
		writer.Commit();
		TextC.GetComponent<Text> ().text = VariblesGlobalText.comics_1;
	}

	void Update ()
	{
		if(Status == true){
			timeLeft -= Time.deltaTime;

			if(timeLeft < 0){
				// Clearing Status first makes NextLevel run only once.
				Status = false;
				NextLevel ();
			}
		}
	}

	void NextLevel ()
	{
		VariblesGlobal.LoadSceneName = LoadSceneNameTT;
		SceneManager.LoadScene (LoadSceneNameTT);
	}
}
