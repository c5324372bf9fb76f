/*
 * Loading screen that fills its labels, then loads VariblesGlobal.LoadSceneName at once for
 * PreHospital or when RateMePls is set; otherwise it hides LoadS1 and LoadS2 after 7 seconds and
 * waits for the rate or continue button, both of which load the same target scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingS : MonoBehaviour
{
	public GameObject TextC;
	public GameObject LoadS1;
	public GameObject LoadS2;
	public GameObject textRateGame;
	public GameObject btnRateGame;
	public GameObject btnContinueGame;
	private float TimeLeft = 7f;

	void Start ()
	{
		TextC.GetComponent<Text> ().text = VariblesGlobalText.ui_5;
		textRateGame.GetComponentInChildren<Text>().text = VariblesGlobalText.ui_6;
		btnRateGame.GetComponentInChildren<Text>().text = VariblesGlobalText.ui_7;
		btnContinueGame.GetComponentInChildren<Text>().text = VariblesGlobalText.ui_1;
	}

	void Update ()
	{
		// Rewritten every frame so the labels follow any later change to the VariblesGlobalText
		// strings.
		textRateGame.GetComponentInChildren<Text>().text = VariblesGlobalText.ui_6;
		btnRateGame.GetComponentInChildren<Text>().text = VariblesGlobalText.ui_7;
		btnContinueGame.GetComponentInChildren<Text>().text = VariblesGlobalText.ui_1;

		if(VariblesGlobal.LoadSceneName == "PreHospital"){
			SceneManager.LoadScene (VariblesGlobal.LoadSceneName);
		}else if(VariblesGlobal.RateMePls == true){
			SceneManager.LoadScene (VariblesGlobal.LoadSceneName);
		}else{
			TimeLeft -= Time.deltaTime;
			if (TimeLeft < 0) {
				LoadS1.SetActive (false);
				LoadS2.SetActive (false);
			}
		}
	}

	public void RateGame(){
		// Setting RateMePls makes Update load the target straight away on later loading screens
		// while it stays true.
		VariblesGlobal.RateMePls = true;
		Application.OpenURL("market://details?id=com.example.app");
		SceneManager.LoadScene (VariblesGlobal.LoadSceneName);
	}

	public void ContinueMenu(){
		SceneManager.LoadScene (VariblesGlobal.LoadSceneName);
	}
}
