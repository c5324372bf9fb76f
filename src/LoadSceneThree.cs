/*
 * On player entry loads PreThree if the exit key is held, otherwise shows the two_6 message for
 * PrintTime 100.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneThree : MonoBehaviour {
	
	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Player")) {
			if(VariblesTwo.KeyExit == true)
			{
				SceneManager.LoadScene("PreThree");
			}else{
				PlayerText.PrintText = VariblesGlobalText.two_6;
				PlayerText.PrintTime = 100;
				PlayerText.NoBlockControll = false;
			}
		}
	}
}
