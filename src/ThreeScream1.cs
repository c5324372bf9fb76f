/*
 * Once Key2 is set, the first player entry turns on Particles and adds a VideoGlitchBrokenCamera
 * component to the main camera. Update removes that component 1.5 seconds later.
 */
using UnityEngine;

public class ThreeScream1 : MonoBehaviour
{
    public GameObject Particles;

    /// <summary>
    /// State 0 is waiting, 1 means the glitch is running and 2 means finished. Nothing returns it
    /// to 0, so the effect plays once.
    /// </summary>
    private int State;

    private GameObject MyCamera;
    Ibuprogames.VideoGlitchesAsset.VideoGlitchBrokenCamera BrokenCamera;

    private float timeLeft = 1.5f;

    void Start()
    {
        MyCamera = GameObject.FindWithTag("MainCamera");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
            if (VariblessTree.Key2 && State == 0)
            {
                State = 1;
                Particles.SetActive(true);
                BrokenCamera = MyCamera.gameObject.AddComponent<Ibuprogames.VideoGlitchesAsset.VideoGlitchBrokenCamera>();
            }
    }

    void Update()
    {
        if (State == 1)
        {
            // Counts down in seconds from 1.5, so the component is destroyed on the first frame
            // after 1.5 seconds have passed.
            timeLeft -= Time.deltaTime;
            if (timeLeft < 0)
            {
                State = 2;
                Destroy(BrokenCamera);
            }
        }
    }
}
