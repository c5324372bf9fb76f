/*
 * Opens the registration door once Varibles.KeyRegistratura is set and the player has entered its
 * trigger, playing the open sound once and easing toward a 90 degree yaw offset. Without the key,
 * the player sees VariblesGlobalText.hospital_2 a single time, whereas the parking and second
 * hospital doors repost their message every frame.
 */
using UnityEngine;

public class OpenDoorRegistratura : MonoBehaviour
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
    bool ShowText = true;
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
            if (Varibles.KeyRegistratura)
            {
                if(!AudioS){
                    gameObject.GetComponent<AudioSource>().PlayOneShot(OpenAudio);
                    AudioS = true;
                }
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);
            }
            else if(ShowText){
                ShowText = false;
                PlayerText.PrintText = VariblesGlobalText.hospital_2;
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
        // After the key is set, leaving the trigger no longer clears enter.
        if (col.tag == "Player" & !Varibles.KeyRegistratura)
        {
            enter = false;
        }
    }
}
