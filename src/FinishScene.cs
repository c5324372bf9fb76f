/*
 * When the player enters this trigger, clears ZombieUP and loads the scene named "Finish".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FinishScene : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            VariblessTree.ZombieUP = false; //no attack
            SceneManager.LoadScene("Finish");
        }
    }
}
