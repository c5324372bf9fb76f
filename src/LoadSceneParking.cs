/*
 * When the player enters this trigger holding Varibles.kartochka, sets VariblesGlobal.Speed to 2,
 * stores PreParking as the target scene and loads the UI_loading scene. Otherwise it shows
 * VariblesGlobalText.hospital_1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneParking : MonoBehaviour
{
    private void OnTriggerEnter( Collider other )
    {
        if (other.CompareTag("Player"))
        {
            if (Varibles.kartochka)
            {
                VariblesGlobal.Speed = 2f;
                VariblesGlobal.LoadSceneName = "PreParking";
                SceneManager.LoadScene("UI_loading");
            }
            else{
                PlayerText.PrintText = VariblesGlobalText.hospital_1;
                PlayerText.PrintTime = 200;
                PlayerText.NoBlockControll = false;
            }
        }
    }
}
