/*
 * Drives a second dog as a state machine on the static State. State 0 patrols between POS1 and
 * POS2, 666 runs to a fixed point, 667 attacks there, and 1 returns home; any other value, such as
 * the 999 set when the player comes within 10 units, runs PeopleSelect. PeopleSelect chases the
 * player, attacks once the dog stops within 2.6 units, holds the player in place and swaps the
 * controls for the fist controls. Pushing both pick counters above 4 sends the dog home and then
 * into state 1; 251 attack frames trigger the death reset back to patrol.
 */
using UnityEngine;
using UnityEngine.AI;

//dog2
public class DogOne2 : MonoBehaviour
{
    /// <summary>
    /// Static, so this state is shared by all instances; Start puts it back to patrol (0) when a
    /// scene loads.
    /// </summary>
    public static int State = 000;
    public Transform Player;
    private NavMeshAgent navMeshAgent;
    private Animator anim = null;
    public Transform MonsterCamera;
    private Vector3 lastPos;
    private string AnimT2;

    private bool SeeFirst = true;
    private bool RunNavMesh;
    private string NavMeshStatus;
    public GameObject BloodScreen;
    /// <summary>
    /// Rises by one on each frame the dog is stationary in ATTACK and wraps from 60 to 1; the
    /// escape and death resets zero it.
    /// </summary>
    private int BloodTimerScreen;
    public Camera cam;
    private Vector3 PlayerOLD;

    public GameObject Control0, Control1, ControlHandle, ControlFist0, ControlFist1;
    public GameObject Voice;
    public GameObject MeatUI;
    private int PlayerTimeDie = 0;

    public GameObject Steps, Kick, Whining;
    public Transform HomeDog;

    private AudioSource Audio;

    GameObject[] Meat;
    private bool EatMeat;

    /// <summary>
    /// End points of the State0 patrol.
    /// </summary>
    Vector3 POS1 = new Vector3(22.18f, 1, -4), POS2 = new Vector3(16.4f, 1, -16.89f);

    // Start is called before the first frame update
    void Start()
    {
        // Start also zeroes the shared pick counters, so leftover counts do not reach the escape
        // check.
        VariblesGlobal.Speed = 2;
        VariblesParking.PickLeft = 0;
        VariblesParking.PickRight = 0;
        State = 000;
        navMeshAgent = this.GetComponent<NavMeshAgent>();
        anim = this.GetComponent<Animator>();
        Audio = this.GetComponent<AudioSource>(); Audio.volume = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // The hunter flag overrides only states below 666, so a dog already at 999 or 667 keeps
        // its state; for example, State 1 becomes 666 but State 999 stays.
        if (VariblesOne.DogHunterActivate && State < 666) { State = 666; }
        switch (State)
        {
            case 000: State0(); break;          
            case 001: State1(); break;
               
            case 666: State666(); break;
            case 667: State667();break;

            // Handles 999 and any other unlisted value: the walking bools are set directly, then
            // PeopleSelect may overwrite them.
            default:
                EatMeat = false;
                if (!EatMeat)
                {
                    anim.SetBool("isIdle", false);
                    anim.SetBool("isWalking", true);
                    anim.SetBool("isAttacking", false);
                    anim.SetBool("isDie", false);
                    anim.SetBool("isUp", false);
                    anim.SetBool("isEat", false);
                    PeopleSelect();
                }
                break;

        }
    }

    /// <summary>
    /// Runs at speed 8 to a fixed point; within 3 units of it the state becomes 667.
    /// </summary>
    void State666()
    {
        SetAnimate("isWalking");
        Steps.SetActive(true);
        navMeshAgent.speed = 8;
        navMeshAgent.SetDestination(new Vector3(1.08f, 0.1f, -27.63f));
        if(Vector3.Distance(transform.position, new Vector3(1.08f, 0.1f, -27.63f)) <= 3) State = 667;
        {
            // This block is not governed by the if, so the camera is aimed at MonsterCamera on
            // each call.
            VariblesGlobal.CameraOff = false; cam.transform.LookAt(MonsterCamera);
        }
    }

    /// <summary>
    /// Releases the camera and holds the attack animation with Kick shown; nothing in this class
    /// moves State on from 667.
    /// </summary>
    void State667()
    {
        VariblesGlobal.CameraOff = true;
        SetAnimate("isAttacking");
        Steps.SetActive(false);
        Kick.SetActive(true);
    }

    /// <summary>
    /// At speed 1 the dog heads for POS1 when within 3 units of POS2, and for POS2 when within 3
    /// units of POS1. Start sets no destination, so patrol begins only inside those zones or after
    /// the death reset points the dog at POS1.
    /// </summary>
    void State0()
    {
        navMeshAgent.speed = 1;
        if (Vector3.Distance(POS2, transform.position) <= 3) { navMeshAgent.SetDestination(POS1); }
        if (Vector3.Distance(POS1, transform.position) <= 3) { navMeshAgent.SetDestination(POS2); }
        Vector3 deltaPos = transform.position - lastPos;
        lastPos = transform.position;

        if (deltaPos.magnitude > 0.01) { SetAnimate("isWalking2"); Steps.SetActive(true);}

        // Within 10 units the dog leaves patrol for 999, which the default branch handles, at
        // speed 9 until PeopleSelect sets its own speed.
        if (Vector3.Distance(Player.position, transform.position) <= 10) { navMeshAgent.speed = 9; State = 999; }
    }

    /// <summary>
    /// Entered when the dog reaches home after an escape; it keeps walking to HomeDog at speed 8
    /// with Kick off.
    /// </summary>
    void State1()
    {
        SetAnimate("isWalking");
        Steps.SetActive(true);
        Kick.SetActive(false);
        navMeshAgent.speed = 8;
        navMeshAgent.SetDestination(HomeDog.position);
    }

    /// <summary>
    /// Runs one frame of the chase: it sets the destination and status, picks animation bools from
    /// movement, then handles the death reset, the escape check and the attack block, in that
    /// order.
    /// </summary>
    private void PeopleSelect()
    {
        // Detection happens once within 10 units; only the death reset sets SeeFirst again.
        if (Vector3.Distance(Player.position, transform.position) < 10 && SeeFirst) { RunNavMesh = true; SeeFirst = false; NavMeshStatus = "GO"; Voice.SetActive(true); }
        // Within 3 units the dog turns 80% of the remaining angle toward the player per frame.
        if (Vector3.Distance(Player.position, transform.position) < 3) { Vector3 relativePos = Player.position - transform.position; transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(relativePos), 0.8f); }
        if (NavMeshStatus != "DIE" && NavMeshStatus != "UP")
        {
            // Refreshed only while the timer is below 1, so during an attack the player is held
            // where the attack began.
            if (BloodTimerScreen < 1) PlayerOLD = Player.position;
            if (RunNavMesh)
            {
                navMeshAgent.SetDestination(Player.position);

                // Within 2.6 units the status becomes ATTACK, else IDLE; the movement check below
                // replaces either with RUN while the dog moves, so the attack begins only once it
                // stands still.
                if (Vector3.Distance(Player.position, transform.position) <= 2.6f)
                {
                    if (NavMeshStatus == "RUN") Audio.Stop();
                    NavMeshStatus = "ATTACK";
                }
                else
                    NavMeshStatus = "IDLE";
            }

            Vector3 deltaPos = transform.position - lastPos;
            lastPos = transform.position;

            if (deltaPos.magnitude > 0.01)
            {
                anim.SetBool("isIdle", false);
                anim.SetBool("isWalking", true);
                anim.SetBool("isWalking2", false);
                anim.SetBool("isAttacking", false);
                anim.SetBool("isDie", false);
                anim.SetBool("isUp", false);

                // Closer than 5 units the dog uses speed 3 and the second walk animation; farther
                // away it uses speed 6.
                if (Vector3.Distance(Player.position, transform.position) < 5)
                {
                    anim.SetBool("isIdle", false);
                    anim.SetBool("isWalking", false);
                    anim.SetBool("isWalking2", true);
                    anim.SetBool("isAttacking", false);
                    anim.SetBool("isDie", false);

                    navMeshAgent.speed = 3;
                }
                else { navMeshAgent.speed = 6; }

                NavMeshStatus = "RUN";
                Steps.SetActive(true);
            }
            else
            {
                Steps.SetActive(false);

                switch (NavMeshStatus)
                {
                    case "ATTACK":
                        anim.SetBool("isIdle", false);
                        anim.SetBool("isWalking", false);
                        anim.SetBool("isWalking2", false);
                        anim.SetBool("isAttacking", true);
                        // Only a stationary attacking dog advances the attack timer.
                        BloodTimerScreen = BloodTimerScreen + 1;
                        break;

                    case "IDLE":
                        anim.SetBool("isIdle", true);
                        anim.SetBool("isWalking", false);
                        anim.SetBool("isWalking2", false);
                        anim.SetBool("isAttacking", false);
                        break;

                    case "DIE":
                        anim.SetBool("isIdle", false);
                        anim.SetBool("isWalking", false);
                        anim.SetBool("isWalking2", false);
                        anim.SetBool("isAttacking", false);
                        break;

                    case "UP":
                        anim.SetBool("isIdle", false);
                        anim.SetBool("isWalking", false);
                        anim.SetBool("isWalking2", false);
                        anim.SetBool("isAttacking", false);
                        break;

                    default:
                        anim.SetBool("isIdle", true);
                        anim.SetBool("isWalking", false);
                        anim.SetBool("isWalking2", false);
                        anim.SetBool("isAttacking", false);
                        break;
                }
            }
        }
        else
        {
            // Within 3 units of HomeDog after an escape, Voice is disabled and re-enabled in one
            // frame. State 1 then keeps the dog out of PeopleSelect unless the hunter flag moves
            // it to 666.
            if (Vector3.Distance(HomeDog.position, transform.position) < 3)
            {
                NavMeshStatus = "IDLE";
                Whining.SetActive(false);
                Voice.SetActive(false);
                Voice.SetActive(true);
                State = 1;
            }
        }


        // After 251 attack frames the chase state, pick counters, controls, camera and blood
        // screen are reset and State returns to 0. The player is moved to a fixed point and the
        // dog walks to POS1, so patrol resumes.
        if (PlayerTimeDie > 250)
        {
            RunNavMesh = false; SeeFirst = true; NavMeshStatus = string.Empty; State = 000;
            VariblesParking.PickLeft = 0;
            VariblesParking.PickRight = 0;
            Control0.SetActive(true); Control1.SetActive(true);
            VariblesGlobal.CameraOff = true;
            VariblesGlobal.ControllOff = true;
            BloodTimerScreen = 0; BloodScreen.SetActive(false);
            ControlFist0.SetActive(false); ControlFist1.SetActive(false);
            PlayerTimeDie = 0;

            Player.position = new Vector3(46, 2, -3);

            navMeshAgent.SetDestination(POS1);

            // MeatUI is shown again only when VariblesOne.MeatInUI is set.
            if (VariblesOne.MeatInUI) { MeatUI.SetActive(true); }
            SetAnimate("isWalking");

            

            MeSoundSteps.DeathPlayer(3, VariblesGlobalText.one_2);
        }

        // The escape needs both pick counters above 4 while attacking. It runs before the attack
        // block and zeroes BloodTimerScreen, so that block does not set ATTACK back this frame;
        // the dog then heads home at speed 5 with status DIE.
        if (VariblesParking.PickLeft > 4 && VariblesParking.PickRight > 4 && NavMeshStatus == "ATTACK")
        {
            navMeshAgent.speed = 5;

            NavMeshStatus = "DIE";
            //go out
            navMeshAgent.SetDestination(HomeDog.position);

            VariblesParking.PickLeft = 0;
            VariblesParking.PickRight = 0;

            Control0.SetActive(true); Control1.SetActive(true);
            VariblesGlobal.CameraOff = true;
            VariblesGlobal.ControllOff = true;
            BloodTimerScreen = 0; BloodScreen.SetActive(false);
            ControlFist0.SetActive(false); ControlFist1.SetActive(false);
            PlayerTimeDie = 0;

            Steps.SetActive(true);
            Whining.SetActive(true);
        }


        // Runs every frame once the timer has started: it holds the player at PlayerOLD, aims the
        // camera at MonsterCamera and shows the fist controls.
        if (BloodTimerScreen >= 1)
        {
            MeatUI.SetActive(false);
            NavMeshStatus = "ATTACK";
            Player.position = PlayerOLD;
            VariblesGlobal.CameraOff = false; cam.transform.LookAt(MonsterCamera);
            Control0.SetActive(false); Control1.SetActive(false);
            ControlFist0.SetActive(true); ControlFist1.SetActive(true);
            VariblesGlobal.ControllOff = false;

            // Kick shows for timer values 49 to 59 of each cycle: 49 and 59 show it, while 60
            // hides it and the next line wraps the timer to 1.
            Kick.SetActive(BloodTimerScreen > 48 && BloodTimerScreen < 60);

            if (BloodTimerScreen >= 60) BloodTimerScreen = 1;

            MeSoundSteps.AttackPlayer(1);
            PlayerTimeDie = PlayerTimeDie + 1;
        }
        else
        {
            Kick.SetActive(false);
        }
    }

    /// <summary>
    /// Skips a repeated name; otherwise it clears five bools, not isDie or isUp, and sets the
    /// requested one. AnimT2 is not updated by direct SetBool calls, so after the default branch
    /// sets bools, a repeated name still does nothing.
    /// </summary>
    private void SetAnimate(string AnimT)
    {
        if (AnimT2 != AnimT)
        {
            AnimT2 = AnimT;

            anim.SetBool("isIdle", false);
            anim.SetBool("isWalking", false);
            anim.SetBool("isWalking2", false);
            anim.SetBool("isAttacking", false);
            anim.SetBool("isEat", false);

            anim.SetBool(AnimT, true);

        }//if
    }
}
