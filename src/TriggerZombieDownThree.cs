/*
 * Once Key2 is set, the first player entry hides Box, turns on Sound, pushes the Zombie rigidbody
 * along negative z and adds a broken-camera glitch to the main camera. Update removes the glitch
 * after 2 seconds.
 */
using UnityEngine;

public class TriggerZombieDownThree : MonoBehaviour
{
    /// <summary>
    /// State 0 is armed, 1 means the glitch is running and 2 means finished. It never returns to 0.
    /// </summary>
    private int State;

    private GameObject MyCamera;
    Ibuprogames.VideoGlitchesAsset.VideoGlitchBrokenCamera BrokenCamera;

    public GameObject Zombie;
    public GameObject Box;
    public GameObject Sound;

    private float timeLeft = 2f;

    void Start()
    {
        MyCamera = GameObject.FindWithTag("MainCamera");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && State == 0 && VariblessTree.Key2)
        {
            State = 1;
            Box.SetActive(false);
            Sound.SetActive(true);
            Zombie.transform.GetComponent<Rigidbody>().AddForce(new Vector3(0f, 0f, -220f));

            // The glitch component is added at runtime here and destroyed by Update, so it lives
            // only for the timer.
            BrokenCamera = MyCamera.gameObject.AddComponent<Ibuprogames.VideoGlitchesAsset.VideoGlitchBrokenCamera>();
        }
    }

    void Update()
    {
        if (State == 1)
        {
            // Counts down in seconds from 2, and the component is removed on the first frame after
            // the timer drops below zero.
            timeLeft -= Time.deltaTime;
            if (timeLeft < 0)
            {
                State = 2;
                Destroy(BrokenCamera);
            }
        }
    }
}
