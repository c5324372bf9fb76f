/*
 * Runs a moving-wall sequence. Entering the trigger puts it in State 1, which pushes Wall along +z
 * each frame while WallState is true. Once the wall passes z -73.5, the player dies, is moved to a
 * fixed point, and the wall and cabinet are reset so the sequence can start again. When WallState
 * turns false, state_1 resets the wall, and once WallStateWin is set this object disables itself.
 */
using UnityEngine;

public class TrigTpress : MonoBehaviour
{
    public GameObject Wall;
    public GameObject WallSound;
    public GameObject Player;
    public GameObject Setka;
    public GameObject Shkaff1;
    public GameObject Shkaff1music;
    public GameObject Run;

    private int State;
    private float MoveT;
    /// <summary>
    /// Sx, Sy and Sz hold the wall's start position, which WallReset restores.
    /// </summary>
    private float Sx;
    private float Sy;
    private float Sz;
    private Vector3 position;
    private Quaternion rotation;

    void Start()
    {
        Sx = Wall.transform.position.x;
        Sy = Wall.transform.position.y;
        Sz = Wall.transform.position.z;

        // Shkaff1's starting pose is saved so a death can put the cabinet back after ShkaffT1 has
        // pushed it.
        position = Shkaff1.transform.position;
        rotation = Shkaff1.transform.rotation;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            State = 1;
            WallSound.SetActive(true);
            Setka.SetActive(true);
            Run.SetActive(true);
            // A speed of 4 makes ThreeRun show TableRun until WallReset sets it back to 2.
            VariblesGlobal.Speed = 4f;
        }
    }

    void Update()
    {
        switch (State)
        {
            case 1:
                state_1();
                break;
        }

        if (VariblessTree.WallStateWin)
        {
            // WallStateWin is checked after state_1 has run, so a wall reset caused by WallState
            // being false happens before this object is disabled.
            gameObject.SetActive(false);
        }
    }

    void state_1()
    {
        if (VariblessTree.WallState)
        {
            // The wall moves 0.004 units per frame, so its speed depends on frame rate: at 60 fps
            // that is about 0.24 units per second.
            MoveT = Wall.transform.position.z + 0.004f;
            Wall.transform.position = new Vector3(Wall.transform.position.x, Wall.transform.position.y, MoveT);

            // For example, a wall starting at z -80 needs (80 − 73.5) / 0.004 = 1625 frames to
            // reach this point.
            if (MoveT > -73.5f)
            {
                MeSoundSteps.DeathPlayer(3f, VariblesGlobalText.one_2);
                Player.transform.position = new Vector3(3f, 1f, -67);
                WallReset();

                // Setting StateSchkaffPress back to 0 lets ShkaffT1 fire again on the next
                // attempt.
                VariblessTree.StateSchkaffPress = 0;
                Shkaff1.transform.SetPositionAndRotation(position, rotation);
                Shkaff1music.SetActive(false);
            }
        }
        else
        {
            // While WallState is false, the wall is snapped home and the sequence stops on each
            // frame of State 1.
            WallReset();
        }
    }

    void WallReset()
    {
        Wall.transform.position = new Vector3(Sx, Sy, Sz);
        WallSound.SetActive(false);
        Setka.SetActive(false);
        Run.SetActive(false);
        VariblesGlobal.Speed = 2;
        // State 0 halts the wall until the player enters the trigger again.
        State = 0;
    }
}
