/*
 * A second grate zombie whose logic matches ZombieReshetkaT3_1, except that ElectrKey2 or
 * ElectrKey4all starts its chase. It idles pinned in state 0, runs at the player in state 1, and
 * holds the player in state 2 until the PickLeft and PickRight check decides the outcome. It
 * either dies in state 3 or kills the player through ResetT. ResetT writes the same shared flags
 * as the first zombie, so a loss against either one resets both and closes the grate.
 */
using UnityEngine;
using UnityEngine.AI;

public class ZombieReshetkaT3_2 : MonoBehaviour
{
    NavMeshAgent navMeshAgent;
    Animator anim;
    private string AnimT2;
    /// <summary>
    /// State values run from 0 to 4. Value 4 has no case, so the zombie stays still after dying
    /// until ZombiesResetka returns it to 0.
    /// </summary>
    private int State;
    /// <summary>
    /// This frame counter for the bite delay is never reset, so a second stay in state 0 bites
    /// immediately.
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
        // Ints give a delay of 100 to 149 frames, because the upper bound is exclusive.
        TimerMax = Random.Range(100, 150);

        MePlayer = GameObject.FindWithTag("Player");
        MeCamera = GameObject.FindWithTag("MainCamera");
    }

    void Update()
    {
        // While ZombiesResetka is true this runs every frame, overriding any state, including the
        // switch to 1 made in State_0.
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
        // Only ElectrKey2 or ElectrKey4all wakes this zombie, so the two zombies can be released
        // separately.
        if (VariblessTree.ElectrKey2 || VariblessTree.ElectrKey4all) State = 1;

        // Reapplying the saved pose each frame holds it in place and puts it back after ResetT.
        gameObject.transform.SetPositionAndRotation(position, rotation);

        // For example, with TimerMax 100, the bite starts on the frame after Timer1 has counted to
        // 101.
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
        // The destination is set again every frame, so the zombie tracks the player's current
        // position.
        navMeshAgent.SetDestination(MePlayer.transform.position);
        SetAnimate("isRun");

        Voice.SetActive(true);

        // Reaching 2 units or less starts the attack on the next frame.
        if (Vector3.Distance(transform.position, MePlayer.transform.position) <= 2)
        {
            State = 2;
        }
    }

    private void State_2()
    {
        // The attack call, camera lock and control lockout repeat on every frame while in state 2.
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
        // This keeps the player's camera pointed 1.5 units above the zombie while the attack
        // lasts.
        MeCamera.transform.LookAt(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1.5f, gameObject.transform.position.z));

        //убиваем
        if (TimerAttack > 150)
        {
            // Resolved once TimerAttack exceeds 150, about 152 frames in. For example, PickLeft 3
            // and PickRight 2 win, but PickRight 1 loses. ElectrKey4all being on always leads to
            // ResetT.
            if (VariblesParking.PickLeft > 1 && VariblesParking.PickRight > 1 && VariblessTree.ElectrKey4all == false)
            {
                State = 3;
            }
            else
            {
                ResetT();
            }
            // The counters are cleared after either branch, so the next encounter starts from
            // zero.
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
        // Setting state 4 leaves the dead zombie out of the switch, so this block runs once.
        State = 4;
        TimerAttack = 0;
    }

    void ResetT()
    {
        Death.SetActive(false);
        Voice.SetActive(false);

        // These flags are shared with the other grate zombie and with DoorTreshetka3, so this
        // resets the whole grate encounter, not just this zombie.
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
        // The player is moved to a fixed point right after DeathPlayer is called.
        MePlayer.transform.position = new Vector3(27, 2, -67);
        TimerAttack = 0;
    }

    //animation-----------
    void SetAnimate(string AnimT)
    {
        // Requests that repeat the current animation are ignored, so holding a state does not
        // restart the animator each frame.
        if (AnimT2 != AnimT)
        {
            AnimT2 = AnimT;
            anim.SetBool("isBite", false);
            anim.SetBool("isAttack", false);
            anim.SetBool("isRun", false);
            anim.SetBool("isDie", false);
            // After all four bools are cleared, only the requested one is set.
            anim.SetBool(AnimT, true);
        }
    }
}
