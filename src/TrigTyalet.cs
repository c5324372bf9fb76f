/*
 * Plays a one-time scripted attack. The first player entry turns off both control flags and the
 * Controll objects, shows Monster, moves the player and calls AttackPlayer. State 1 holds the
 * camera on MonsterCamera for 1.2 seconds, turning on SoundShot near the end. State 2 then shows
 * BlackScreen for 3 seconds, after which the player is moved again and control is restored. State
 * 3 disables this object.
 */
using UnityEngine;

public class TrigTyalet : MonoBehaviour
{
    public GameObject Player;
    public GameObject Monster;
    public GameObject BlackScreen;
    public Transform MonsterCamera;
    public Camera cam;

    public GameObject Controll1;
    public GameObject Controll2;

    public GameObject SoundShot;

    private int State;
    private int Timer;
    private float timeLeft = 1.2f;

    void Start()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && State == 0)
        {
            // Both flags stay false for the whole scene, and State_2 sets them back to true.
            VariblesGlobal.CameraOff = false;
            VariblesGlobal.ControllOff = false;
            Monster.SetActive(true);
            Controll1.SetActive(false);
            Controll2.SetActive(false);

            Player.transform.position = new Vector3(38.38f, 1f, -107.02f);

            State = 1;

            MeSoundSteps.AttackPlayer(1f);
        }
    }

    void Update()
    {
        switch (State)
        {
            case 0:
                break;
            case 1:
                State_1();
                break;
            case 2:
                State_2();
                break;
            case 3:
                State_3();
                break;
        }
    }

    private void State_3()
    {
        State = 3;
        // Disabling the object stops Update, so the scene cannot run again.
        gameObject.SetActive(false);
    }

    private void State_1()
    {
        // LookAt runs every frame, so the camera keeps pointing at MonsterCamera even if either
        // object moves.
        cam.transform.LookAt(MonsterCamera);
        timeLeft -= Time.deltaTime;
        if (timeLeft <= 0.1)
        {
            // SoundShot turns on once 0.1 seconds or less remain. Starting from 1.2, that is after
            // about 1.1 seconds.
            SoundShot.SetActive(true);
        }

        if (timeLeft < 0)
        {
            State = 2;
            BlackScreen.SetActive(true);
            Monster.SetActive(false);
            // The same timeLeft field is reused as a 3-second timer for the black screen in
            // State_2.
            timeLeft = 3f;
        }
    }

    private void State_2()
    {
        timeLeft -= Time.deltaTime;
        if (timeLeft < 0)
        {
            State = 3;
            Player.transform.position = new Vector3(40, 1f, -90);
            VariblesGlobal.CameraOff = true;
            VariblesGlobal.ControllOff = true;
            Controll1.SetActive(true);
            Controll2.SetActive(true);
            BlackScreen.SetActive(false);
        }
    }
}
