/*
 * Controls a chasing enemy with two states: State0 runs the chase and the fight, and State1 holds
 * the die animation for good. In State0 the enemy chases the player after they first come within
 * 10 units, stops and attacks within 2 units, holds the player in place and swaps the controls for
 * the fist controls. Pushing both pick counters above 2 knocks it into DIE; frame timers then play
 * UP with a laugh and return it to IDLE so the chase resumes. After 151 attack frames the player
 * is reset and the enemy walks to one of three random points.
 */
using UnityEngine;
using UnityEngine.AI;

public class HenryParking : MonoBehaviour
{
    public Transform Player;

    private NavMeshAgent navMeshAgent;
    private Animator anim;

    private bool SeeFirst = true;

    public Transform MonsterCamera;

    private Vector3 lastPos;

    private bool RunNavMesh;
    /// <summary>
    /// Set to GO, RUN, ATTACK, IDLE, DIE, UP, or empty after the death reset.
    /// </summary>
    private string NavMeshStatus;
    private int BloodTimerScreen;

    public Camera cam;
    /// <summary>
    /// Frames spent in DIE or UP, which time the recovery.
    /// </summary>
    private int TimerDie;
    private Vector3 PlayerOLD;

    public GameObject Control0, Control1, ControlHandle, ControlFist0, ControlFist1;
    public GameObject Voice;
    private int PlayerTimeDie = 0;

    public GameObject Steps2;
    public GameObject Kick2;

    public GameObject LaughtSound;

    private string AnimT2;

    /// <summary>
    /// At 0, State0 runs each frame; 1 is set only when an escape happens with a left count of 1000
    /// or more, and it shows the die animation.
    /// </summary>
    private int State = 0;

    void Start()
    {
        navMeshAgent = this.GetComponent<NavMeshAgent>();
        anim = this.GetComponent<Animator>();
    }

    void Update()
    {
        switch (State)
        {
            case 0: State0(); break;
            case 1: State1(); break;
        }
    }

    private void State1()
    {
        SetAnimate("isDie");
    }

    private void State0()
    {
        // Detection happens once within 10 units; only the death reset sets SeeFirst again.
        if (Vector3.Distance(Player.position, transform.position) < 10 && SeeFirst) { RunNavMesh = true; SeeFirst = false; NavMeshStatus = "GO"; Voice.SetActive(true); }
        if (NavMeshStatus != "DIE" && NavMeshStatus != "UP")
        {
            // Recorded each frame before the attack block, which moves the player back to it.
            PlayerOLD = Player.position;
            if (RunNavMesh)
            {
                if (Vector3.Distance(Player.position, transform.position) <= 2)
                {
                    // Warping onto its own position clears its path, so the
                    // monster stands still and the movement check below sees no motion and plays
                    // the attack.
                    TeleporteT(transform.position);
                    NavMeshStatus = "ATTACK";
                }
                else
                    navMeshAgent.SetDestination(Player.position);
            }
        }
        else //DIE >>
        {
            // Frames 1 to 400 stay in DIE. At frame 401 the status becomes UP and the laugh
            // starts. At frame 1071 the enemy turns 10% toward the player, becomes IDLE and the
            // counter resets, so the chase resumes on the next frame because RunNavMesh is still
            // true.
            TimerDie++;
            if (TimerDie > 400) { NavMeshStatus = "UP";LaughtSound.SetActive(true); }
            if (TimerDie > 1070)
            {
                Vector3 relativePos = Player.position - transform.position;
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(relativePos), 0.1f);
                NavMeshStatus = "IDLE";
                TimerDie = 0;
            }
        }      
        
        Vector3 deltaPos = transform.position - lastPos;
        lastPos = transform.position;

        // A displacement above 0.01 since the last frame sets RUN, turns the enemy toward the
        // player and silences the laugh. This overrides any status set above, including DIE or UP.
        if (deltaPos.magnitude > 0.01)
        {
            anim.SetBool("isIdle", false);
            anim.SetBool("isWalking", true);
            anim.SetBool("isAttacking", false);
            anim.SetBool("isDie", false);
            anim.SetBool("isUp", false);

            Vector3 relativePos = Player.position - transform.position;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(relativePos), 0.1f);
            NavMeshStatus = "RUN";
            Steps2.SetActive(true);
            LaughtSound.SetActive(false);
        }
        else
        {
            Steps2.SetActive(false);
            switch (NavMeshStatus)
            {
                case "ATTACK":
                    {
                        Vector3 relativePos = Player.position - transform.position;
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(relativePos), 0.1f);
                        anim.SetBool("isIdle", false);
                        anim.SetBool("isWalking", false);
                        anim.SetBool("isAttacking", true);
                        anim.SetBool("isDie", false);
                        anim.SetBool("isUp", false);
                    }
                    // Only a stationary attacking enemy advances the attack timer.
                    BloodTimerScreen = BloodTimerScreen + 1;
                    break;

                case "IDLE":
                    anim.SetBool("isIdle", true);
                    anim.SetBool("isWalking", false);
                    anim.SetBool("isAttacking", false);
                    anim.SetBool("isDie", false);
                    anim.SetBool("isUp", false);
                    break;

                case "DIE":
                    anim.SetBool("isIdle", false);
                    anim.SetBool("isWalking", false);
                    anim.SetBool("isAttacking", false);
                    anim.SetBool("isDie", true);
                    anim.SetBool("isUp", false);
                    break;
                case "UP":
                    anim.SetBool("isIdle", false);
                    anim.SetBool("isWalking", false);
                    anim.SetBool("isAttacking", false);
                    anim.SetBool("isDie", false);
                    anim.SetBool("isUp", true);
                    break;


                default:
                    anim.SetBool("isIdle", true);
                    anim.SetBool("isWalking", false);
                    anim.SetBool("isAttacking", false);
                    anim.SetBool("isDie", false);
                    anim.SetBool("isUp", false);
                    break;
            }

        }


        // After 151 attack frames, Kick2, the chase state, pick counters, controls and camera are
        // reset, the player is moved to a fixed point and the enemy is sent to a random point.
        if (PlayerTimeDie > 150)
        {
            Kick2.SetActive(false);
            RunNavMesh = false; SeeFirst = true; NavMeshStatus = string.Empty;
            MeSoundSteps.DeathPlayer(3, VariblesGlobalText.one_2);
            VariblesParking.PickLeft = 0;
            VariblesParking.PickRight = 0;
            Control0.SetActive(true); Control1.SetActive(true);
            VariblesGlobal.CameraOff = true;
            VariblesGlobal.ControllOff = true;
            BloodTimerScreen = 0;
            ControlFist0.SetActive(false); ControlFist1.SetActive(false);
            PlayerTimeDie = 0;

            Player.position = new Vector3(20f, 2f, -15f);

            anim.SetBool("isIdle", true);
            anim.SetBool("isWalking", false);
            anim.SetBool("isAttacking", false);
            anim.SetBool("isDie", false);
            anim.SetBool("isUp", false);

            RandomPset();           
        }

        // The escape needs both pick counters above 2 while attacking. Zeroing BloodTimerScreen
        // here, before the attack block, keeps that block from setting ATTACK back this frame; a
        // left count of 1000 or more also switches to State1.
        if (VariblesParking.PickLeft > 2 && VariblesParking.PickRight > 2 && NavMeshStatus == "ATTACK")
        {
            if(VariblesParking.PickLeft >= 1000) { State = 1; }

            NavMeshStatus = "DIE";

            VariblesParking.PickLeft = 0;
            VariblesParking.PickRight = 0;

            Control0.SetActive(true); Control1.SetActive(true);
            VariblesGlobal.CameraOff = true;
            VariblesGlobal.ControllOff = true;
            BloodTimerScreen = 0;
            ControlFist0.SetActive(false); ControlFist1.SetActive(false);
            PlayerTimeDie = 0;

            Kick2.SetActive(false);
        }

        // Runs every frame once the timer starts: it holds the player at PlayerOLD, aims the
        // camera, and shows the fist controls and Kick2. The timer wraps from 60 to 1, so only the
        // escape or the death reset ends it.
        if (BloodTimerScreen >= 1)
        {
            NavMeshStatus = "ATTACK";
            Player.position = PlayerOLD;
            VariblesGlobal.CameraOff = false; cam.transform.LookAt(MonsterCamera);
            Control0.SetActive(false); Control1.SetActive(false);
            ControlFist0.SetActive(true); ControlFist1.SetActive(true);
            VariblesGlobal.ControllOff = false;

            Kick2.SetActive(true);

            MeSoundSteps.AttackPlayer(1);

            if (BloodTimerScreen >= 60) BloodTimerScreen = 1;
            PlayerTimeDie = PlayerTimeDie + 1;
        }
    }

    private void RandomPset()
    {
        // The int overload of Random.Range excludes the upper bound, so randomIndex is 0, 1 or 2,
        // and each value picks one fixed destination.
        int randomIndex = UnityEngine.Random.Range(0, 3);

        switch (randomIndex)
        {
            case 0:
                navMeshAgent.SetDestination(new Vector3(47.0f, 0.3f, -22.0f));
                break;

            case 1:
                navMeshAgent.SetDestination(new Vector3(28.0f, 0.3f, -31.0f));
                break;

            case 2:
                navMeshAgent.SetDestination(new Vector3(11.21f, 0.3f, -41.52f));
                break;

            default:
                navMeshAgent.SetDestination(new Vector3(28.0f, 0.3f, -31.0f));
                break;
        }
    }

    /// <summary>
    /// Skips a repeated name; otherwise it clears five bools and sets the requested one, looking up
    /// the Animator on each call. State1 calls it every frame, so only the first call changes
    /// anything.
    /// </summary>
    private void SetAnimate(string AnimT)
    {
        if (AnimT2 != AnimT)
        {
            AnimT2 = AnimT;

            GetComponent<Animator>().SetBool("isIdle", false);
            GetComponent<Animator>().SetBool("isWalking", false);
            GetComponent<Animator>().SetBool("isAttacking", false);
            GetComponent<Animator>().SetBool("isDie", false);
            GetComponent<Animator>().SetBool("isUp", false);

            GetComponent<Animator>().SetBool(AnimT, true);

        }//if
    }

    /// <summary>
    /// Stops the agent, clears its path and warps it to PosTeleport, then resumes with that point
    /// as the destination and sets the transform to match, so the agent and the transform agree.
    /// </summary>
    private void TeleporteT(Vector3 PosTeleport)
    {
        navMeshAgent.isStopped = true;
        navMeshAgent.ResetPath();
        navMeshAgent.Warp(PosTeleport);
        navMeshAgent.isStopped = false;
        navMeshAgent.SetDestination(PosTeleport);
        transform.position = PosTeleport;
    }
}
