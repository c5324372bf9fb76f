/*
 * The first time the player enters this trigger after Varibles.KeyRegistratura is set, plays the
 * attached sound and pushes Shkaff's Rigidbody with a fixed force of (200, 222, 255).
 */
using UnityEngine;

public class PsihSound : MonoBehaviour
{
    private AudioSource audioSource;
    public GameObject Shkaff;
    private bool audioSourceB = true;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }
 
    void OnTriggerEnter(Collider other)
    {
        if (Varibles.KeyRegistratura && other.tag == "Player" && audioSourceB)
        {
            audioSourceB = false;
            audioSource.Play();
            Shkaff.transform.GetComponent<Rigidbody>().AddForce(new Vector3(200, 222, 255));
        }
    }
}
