/*
 * Swings the door open about its vertical axis once the player is inside the trigger and Key3 is
 * set. Without Key3 it shows the hospital_5 hint text instead.
 */
using UnityEngine;

public class DoorThreeKoridor : MonoBehaviour
{
    public float smooth = 2f;
    public float DoorOpenAngle = 90f;
    public AudioClip OpenAudio;
    public AudioClip CloseAudio;
    private bool AudioS;

    private Vector3 defaultRot;
    private Vector3 openRot;
    private bool open;
    private bool enter;

    void Start()
    {
        defaultRot = transform.eulerAngles;
        // The open target is the starting Euler rotation with DoorOpenAngle added to y. For
        // example, a start y of 10 and an angle of 90 give an open y of 100.
        openRot = new Vector3(defaultRot.x, defaultRot.y + DoorOpenAngle, defaultRot.z);
    }

    void Update()
    {
        //OPEN-----------
        if (enter)
        {
            if (VariblessTree.Key3)
            {
                // AudioS lets the open clip play a single time, because nothing in this class sets
                // it back to false.
                if (AudioS == false)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(OpenAudio);
                    AudioS = true;
                }

                // Slerp with factor deltaTime × smooth moves a fraction of the remaining angle
                // each frame. With smooth 2 at 60 fps that is about 3% per frame, so the door
                // eases in and slows near the end.
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);
            }
            else
            {
                // These values are written again on every frame the player stands inside the
                // trigger without Key3.
                PlayerText.PrintTextV2 = VariblesGlobalText.hospital_5;
                PlayerText.PrintTimeV2 = 7f;
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
            enter = true;
    }

    void OnTriggerExit(Collider col)
    {
        // Once Key3 is true, leaving the trigger no longer clears enter, so the door keeps
        // swinging open after the player walks away.
        if (col.tag == "Player" && VariblessTree.Key3 == false)
            enter = false;
    }
}
