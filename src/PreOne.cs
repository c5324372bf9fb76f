/*
 * Prelude to level One: saves PreOne as the resume point with the sensitivity and shows comic
 * text; after 15 seconds it raises the ShowADS flag, then loads One as soon as ShowADSclosed
 * becomes true.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CI.QuickSave;

public class PreOne : MonoBehaviour {

	public GameObject TextC;
	private string LoadSceneNameTT = "One";
	private string LoadSceneTT = "UI_loading";
	private float timeLeft = 15f;
	private bool Status = true;
	private bool ShowADS = true;

	void Start ()
	{
		// Cleared on entry so a true value left from an earlier scene does not skip the prelude at
		// once.
		VariblesGlobal.ShowADSclosed = false;
		VariblesGlobal.DataLevel = "Pre" + LoadSceneNameTT;
		var writer = QuickSaveWriter.Create("save.txt");
		writer.Write("Key1", "Pre" + LoadSceneNameTT);
		writer.Write("Key2", VariblesGlobal.DataSensitivity);
		writer.Commit();
		TextC.GetComponent<Text> ().text = VariblesGlobalText.comics_3;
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
