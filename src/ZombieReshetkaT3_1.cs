/*
 * Zombie behind the grate, driven by a state machine. In state 0 it is pinned to its start pose
 * and plays the bite animation after a random delay. ElectrKey1 or ElectrKey4all moves it to state
 * 1, where it chases the player, and at 2 units state 2 locks the camera and controls on it. After
 * about 150 frames the outcome is decided: if PickLeft and PickRight both exceed 1 and
 * ElectrKey4all is off, state 3 kills the zombie and returns control. Otherwise ResetT kills the
 * player, sets ZombiesResetka and clears every switch flag. Chasing needs ZombiesResetka to be
 * false, because Update puts the state back to 0 on every frame it is true.
 */
using UnityEngine;
using UnityEngine.AI;

public class ZombieReshetkaT3_1 : MonoBehaviour
{
    NavMeshAgent navMeshAgent;
    Animator anim;
    private string AnimT2;
    /// <summary>
    /// State 4 matches no case, so once the zombie dies it stays inert until ZombiesResetka sends
    /// it back to 0.
    /// </summary>
    private int State;
    /// <summary>
    /// Counts frames spent in state 0 and is never reset, so after the first wait, later returns to
    /// state 0 start biting at once.
    /// </summary>
    private int Timer1;
    private int TimerMax;
    private int TimerAttack;
    private Vector3 position;
    private Quaternion rotation;

    private GameObject MePlayer;
    private GameObject MeCamera;

    public GameObject fistLeft;
    public GameObject fistRight;
    public GameObject Control0;
    public GameObject Control1;
    public GameObject Voice;
    public GameObject Death;

    void Start()
    {
        position = gameObject.transform.position;
        rotation = gameObject.transform.rotation;

        navMeshAgent = GetComponent<NavMeshAgent>();
        anim = GetComponent<Animator>();
        SetAnimate("isDie");
        // The integer Random.Range excludes its upper bound, so the wait is 100 to 149 frames.
        TimerMax = Random.Range(100, 150);

        MePlayer = GameObject.FindWithTag("Player");
        MeCamera = GameObject.FindWithTag("MainCamera");
    }

    void Update()
    {
        if (VariblessTree.ZombiesResetka) State = 0;

        switch (State)
        {
            case 0:
                State_0();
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

    private void State_0()
    {
        Voice.SetActive(false);
        // The new state takes effect on the next frame, and only if ZombiesResetka is false by
        // then.
        if (VariblessTree.ElectrKey1 || VariblessTree.ElectrKey4all) State = 1;

        // Writing the saved pose every frame keeps the zombie fixed in place and returns it to its
        // spot after a chase.
        gameObject.transform.SetPositionAndRotation(position, rotation);

        // For example, with TimerMax 120, Timer1 reaches 121 after 121 frames, and biting starts
        // on frame 122.
        if (Timer1 > TimerMax)
        {
            SetAnimate("isBite");
        }
        else
        {
            Timer1 += 1;
        }
    }

    private void State_1()
    {
        // The destination is refreshed every frame, so the chase follows a moving player.
        navMeshAgent.SetDestination(MePlayer.transform.position);
        SetAnimate("isRun");
        Voice.SetActive(true);
        if (Vector3.Distance(transform.position, MePlayer.transform.position) <= 2)
        {
            State = 2;
        }
    }

    private void State_2()
    {
        // AttackPlayer, the look-at steps and the control lockout all repeat on every frame of
        // state 2.
        MeSoundSteps.AttackPlayer(1f);
        SetAnimate("isAttack");

        VariblesGlobal.CameraOff = false;
        VariblesGlobal.ControllOff = false;
        fistLeft.SetActive(true);
        fistRight.SetActive(true);

        Control0.SetActive(false);
        Control1.SetActive(false);

        Vector3 direction = MePlayer.transform.position - transform.position;
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
        // The camera is aimed 1.5 units above the zombie's origin.
        MeCamera.transform.LookAt(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1.5f, gameObject.transform.position.z));

        //убиваем
        if (TimerAttack > 150)
        {
            // TimerAttack counts 0 to 150, so this decision happens on the 152nd frame of the
            // attack. Both counters must exceed 1: values of 2 and 2 win, while 1 and 5 lose. With
            // ElectrKey4all on, this branch always loses.
            if (VariblesParking.PickLeft > 1 && VariblesParking.PickRight > 1 && VariblessTree.ElectrKey4all == false)
            {
                State = 3;
            }
            else
            {
                ResetT();
            }
            // Both counters are zeroed whatever the outcome, so each attack needs new input.
            VariblesParking.PickLeft = 0;
            VariblesParking.PickRight = 0;
        }
        else
        {
            TimerAttack++;
        }
    }

    private void State_3()
    {
        SetAnimate("isDie");
        Death.SetActive(true);
        Voice.SetActive(false);
        VariblesGlobal.CameraOff = true;
        VariblesGlobal.ControllOff = true;
        fistLeft.SetActive(false);
        fistRight.SetActive(false);

        Control0.SetActive(true);
        Control1.SetActive(true);
        // Moving to state 4 makes this teardown run for a single frame.
        State = 4;
        TimerAttack = 0;
    }

    void ResetT()
    {
        Death.SetActive(false);
        Voice.SetActive(false);

        // ZombiesResetka sends both grate zombies back to state 0 and makes DoorTreshetka3 close
        // the grate. Clearing every ElectrKey flag stops any of them from starting a chase again.
        VariblessTree.ZombiesResetka = true;
        VariblessTree.ElectrKey1 = false;
        VariblessTree.ElectrKey2 = false;
        VariblessTree.ElectrKey3 = false;
        VariblessTree.ElectrKey4all = false;

        VariblesGlobal.CameraOff = true;
        VariblesGlobal.ControllOff = true;
        fistLeft.SetActive(false);
        fistRight.SetActive(false);
        Control0.SetActive(true);
        Control1.SetActive(true);

        MeSoundSteps.DeathPlayer(3f, VariblesGlobalText.one_2);
        // The player is placed at a fixed point after DeathPlayer is called.
        MePlayer.transform.position = new Vector3(27, 2, -67);
        TimerAttack = 0;
    }

    //animation-----------
    void SetAnimate(string AnimT)
    {
        // Comparing with the last name skips the animator writes when the same animation is
        // requested each frame.
        if (AnimT2 != AnimT)
        {
            AnimT2 = AnimT;
            anim.SetBool("isBite", false);
            anim.SetBool("isAttack", false);
            anim.SetBool("isRun", false);
            anim.SetBool("isDie", false);
            // Clearing all four bools first leaves exactly one true.
            anim.SetBool(AnimT, true);
        }
    }
}
