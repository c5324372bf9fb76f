/*
 * Shows the closing comic text, saves the hospital prelude as the resume point with the current
 * sensitivity, and once 15 seconds have passed loads RateScene, recording it as the scene to load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CI.QuickSave;

public class Finish : MonoBehaviour {

	public GameObject TextC;
	private string LoadSceneNameTT = "Hospital";
	private string LoadSceneTT = "UI_loading";
	private float timeLeft = 15f;
	private bool Status = true;

	void Start ()
	{
		TextC.GetComponent<Text> ().text = VariblesGlobalText.comics_6;
		var writer = QuickSaveWriter.Create("save.txt");
		// Key1 holds the scene name to resume from, here PreHospital.
		writer.Write("Key1", "Pre" + LoadSceneNameTT);
		writer.Write("Key2", VariblesGlobal.DataSensitivity);
		writer.Commit();
	}

	void Update ()
	{
		if(Status == true){
			timeLeft -= Time.deltaTime;

			if(timeLeft < 0){
				NextLevel ();
			}
		}
	}

	void NextLevel ()
	{
		VariblesGlobal.LoadSceneName = "RateScene";
		SceneManager.LoadScene ("RateScene");
	}
}
