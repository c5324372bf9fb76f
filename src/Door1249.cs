/*
 * Handles a second parking door the same way, keyed on Peremennir.keycard_scene_parkovaka_2, and
 * shows VariblesGlobalText.park_5 while the player stands at it without the card. Entering the
 * trigger sets enter, and Update then either swings the door or repeats the message.
 */
using UnityEngine;

public class Door1249 : MonoBehaviour
{
    private float smooth = 2.0f;
    private float DoorOpenAngle = 90;
    public AudioClip OpenAudio;
    public AudioClip CloseAudio;
    bool AudioS;
    private Vector3 defaultRot;
    private Vector3 openRot;
    bool open;
    bool enter;

    // Start is called before the first frame update
    void Start()
    {
        defaultRot = transform.eulerAngles;
        openRot = new Vector3(defaultRot.x, defaultRot.y + DoorOpenAngle, defaultRot.z);//обычная матма по получению коорд 
    }

    // Update is called once per frame
    void Update()
    {
        if (enter)
        {
            if (Peremennir.keycard_scene_parkovaka_2)
            {
                // AudioS limits the open sound to the first frame of the swing.
                if(!AudioS){
                    gameObject.GetComponent<AudioSource>().PlayOneShot(OpenAudio);
                    AudioS = true;
                }
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);
            }
            else
            {
                PlayerText.PrintText = VariblesGlobalText.park_5;
                PlayerText.PrintTime = 100;
                PlayerText.NoBlockControll = false;
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            enter = true;
        }
    }
    void OnTriggerExit(Collider col)
    {
        // With the card held, leaving the trigger keeps enter set, so the door finishes opening
        // after the player walks away.
        if (col.tag == "Player" & !Peremennir.keycard_scene_parkovaka_2)
        {
            enter = false;
        }
    }
}
