/*
 * Opens the second hospital door once Varibles.Key2Hospital is set, which the Key2Hospital pickup
 * does. Until then, each frame the player spends in the trigger reposts
 * VariblesGlobalText.hospital_5. smooth and DoorOpenAngle are public, so the Inspector can change
 * the speed and the swing.
 */
using UnityEngine;

public class Door2Hospital : MonoBehaviour
{
    public float smooth = 2.0f;
    public float DoorOpenAngle = 90;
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
        // The target is computed once from the placed rotation, so the swing is relative to it: a
        // start y of 0 plus 90 gives 90.
        openRot = new Vector3(defaultRot.x, defaultRot.y + DoorOpenAngle, defaultRot.z);//обычная матма по получению коорд 
    }

    // Update is called once per frame
    void Update()
    {
        if (enter)
        {
            if (Varibles.Key2Hospital)
            {
                if(!AudioS){
                    gameObject.GetComponent<AudioSource>().PlayOneShot(OpenAudio);
                    AudioS = true;
                }
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);
            }
            else
            {
                PlayerText.PrintText = VariblesGlobalText.hospital_5;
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
        // Leaving the trigger clears enter only while the key is still missing.
        if (col.tag == "Player" & !Varibles.Key2Hospital)
        {
            enter = false;
        }
    }
}
