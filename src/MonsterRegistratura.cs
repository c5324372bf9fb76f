/*
 * Once the player holds Varibles.kartochka and enters this trigger, sets Varibles.MonsterLarry to
 * 1 and plays the attached sound. audioSourceB makes this happen only once.
 */
using UnityEngine;

public class MonsterRegistratura : MonoBehaviour
{
    private AudioSource audioSource;
    public GameObject Monster;
    private bool audioSourceB = true;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }
 
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && Varibles.kartochka && audioSourceB)
        {
            Varibles.MonsterLarry = 1;
            audioSourceB = false;
            audioSource.Play();
        }
    }
}
