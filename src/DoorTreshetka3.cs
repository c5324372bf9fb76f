/*
 * Opens the grate while ElectrKey3 or ElectrKey4all is set and swings it shut while ZombiesResetka
 * is true. Both checks run every frame, so the flags in VariblessTree alone decide where the grate
 * moves.
 */
using Ibuprogames.VideoGlitchesAsset;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class DoorTreshetka3 : MonoBehaviour
{
    // открытие решетки
    private float smooth = 4f;
    private float DoorOpenAngle = 130f;
    public AudioClip OpenAudio;
    public AudioClip CloseAudio;
    private bool AudioS;

    private Vector3 defaultRot;
    private Vector3 openRot;
    private Vector3 CloseRot;
    private bool open;
    private bool enter;

    private int StateAction;

    void Start()
    {
        defaultRot = transform.eulerAngles;
        openRot = new Vector3(defaultRot.x, defaultRot.y + DoorOpenAngle, defaultRot.z);
        // CloseRot is simply the starting rotation, while openRot adds 130 degrees to y.
        CloseRot = new Vector3(defaultRot.x, defaultRot.y, defaultRot.z);
    }

    void Update()
    {
        //OPEN-----------
        if (VariblessTree.ElectrKey3 || VariblessTree.ElectrKey4all)
        {
            if (AudioS == false)
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(OpenAudio);
                AudioS = true;
            }

            // Each frame covers 4 × deltaTime of the remaining angle. If both flags are true in
            // the same frame, the close Slerp runs after this one and pulls the grate back.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);

            if (transform.eulerAngles.y > 80 && StateAction == 1)
            {
                Varibles.LarryAttack = true;
            }
        }


        //CLOSE--------------
        if (VariblessTree.ZombiesResetka)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(CloseRot), Time.deltaTime * smooth);
            // Clearing AudioS lets the open clip play again the next time a switch flag opens the
            // grate.
            AudioS = false;
        }
    }
}
