/*
 * Drives a dog enemy each frame. It first looks for Meat-tagged objects within 5 units, and if it
 * finds one it walks to it and eats; otherwise it runs PeopleSelect, which chases the player once
 * they come within 10 units. When the dog stands still within 2.6 units it attacks. The attack
 * pins the player in place, turns the camera to MonsterCamera and swaps the movement controls for
 * the fist controls. Pushing both VariblesParking pick counters above 444 sends the dog home;
 * after 251 attack frames, DeathPlayer is called and the player, meat, controls and camera are
 * reset.
 */
using UnityEngine;
using UnityEngine.AI;

//Dog1
public class DogOne : MonoBehaviour
{
    public Transform Player;
    private NavMeshAgent navMeshAgent;
    private Animator anim;
    /// <summary>
    /// True until the player first comes within 10 units; the death reset sets it back to true so
    /// that the next approach starts the chase again.
    /// </summary>
    private bool SeeFirst = true;
    public Transform MonsterCamera;
    /// <summary>
    /// Position at the previous PeopleSelect call; the difference from the current position decides
    /// whether the dog counts as moving.
    /// </summary>
    private Vector3 lastPos;

    private bool RunNavMesh;
    /// <summary>
    /// Set to GO, RUN, ATTACK, IDLE, DIE or empty in this class; UP is checked but not set here.
    /// </summary>
    private string NavMeshStatus;
    public GameObject BloodScreen;
    /// <summary>
    /// Attack frame counter: rises by one on each frame the dog is stationary in ATTACK, wraps from
    /// 60 to 1, and is zeroed only by the escape or death reset.
    /// </summary>
    private int BloodTimerScreen;
    public Camera cam;
    /// <summary>
    /// Captured on each PeopleSelect call before the attack block, which moves the player back to
    /// it so they stay put while attacked.
    /// </summary>
    private Vector3 PlayerOLD;

    public GameObject Control0, Control1, ControlHandle, ControlFist0, ControlFist1;
    public GameObject Voice;
    public GameObject MeatUI;
    /// <summary>
    /// Counts frames of the attack block; above 250 the death reset runs.
    /// </summary>
    private int PlayerTimeDie = 0;

    public GameObject MeatObject, Steps, Kick, Whining;
    public Transform HomeDog;

    public GameObject VoiceEat;
    private AudioSource Audio;

    GameObject[] Meat;
    private bool EatMeat;

    /// <summary>
    /// Last name passed to SetAnimate, used to skip repeated calls.
    /// </summary>
    private string AnimT2;

    // Start is called before the first frame update
    void Start()
    {
        navMeshAgent = this.GetComponent<NavMeshAgent>();
        anim = this.GetComponent<Animator>();
        Audio = this.GetComponent<AudioSource>(); Audio.volume = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Searched every frame, so meat placed or removed at runtime is picked up at once.
        Meat = GameObject.FindGameObjectsWithTag("Meat");

        if (Meat.Length > 0)
        {
            foreach (GameObject objI in Meat)
            {
                // Every meat within 5 units is handled in turn; with several in range, the last
                // one in the array sets the final destination for this frame.
                if (Vector3.Distance(objI.transform.position, transform.position) < 5)
                {
                    // Cleared only when no Meat-tagged object exists at all, so once set it stays
                    // set while any meat remains, even if the dog is no longer in range.
                    EatMeat = true;
                    navMeshAgent.speed = 1.6f;
                    navMeshAgent.SetDestination(objI.transform.position);
                    Vector3 relativePos = objI.transform.position - transform.position;
                    // Turns 40% of the remaining angle toward the meat each frame, so the dog
                    // faces it within a few frames.
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(relativePos), 0.4f);

                    // At 2 units or closer the dog eats, and the chase voice is swapped for the
                    // eating voice.
                    if (Vector3.Distance(objI.transform.position, transform.position) <= 2)
                    {
                        SetAnimate("isEat");
                        VoiceEat.SetActive(true); Voice.SetActive(false);


                    }
                    else
                    {
                        SetAnimate("isWalking");
                        VoiceEat.SetActive(false);
                    }

                }

            }
        }
        else
        {
            EatMeat = false;
        }

        // While eating, PeopleSelect is skipped, so the chase, the attack timer, the death reset
        // and the escape check all pause.
        if (!EatMeat)
        {
            SetAnimate("isWalking");
            PeopleSelect();
        }
    }

    /// <summary>
    /// Runs one frame of the chase: it sets the destination and NavMeshStatus, picks animation
    /// bools from whether the dog moved, then handles the death reset, the escape check and the
    /// attack block, in that order.
    /// </summary>
    private void PeopleSelect()
    {
        // Detection happens once; SeeFirst blocks it again until the death reset.
        if (Vector3.Distance(Player.position, transform.position) < 10 && SeeFirst) { RunNavMesh = true; SeeFirst = false; NavMeshStatus = "GO"; Voice.SetActive(true); }
        // Within 3 units the dog turns 40% of the way toward the player per frame, even before the
        // chase has started.
        if (Vector3.Distance(Player.position, transform.position) < 3) { Vector3 relativePos = Player.position - transform.position; transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(relativePos), 0.4f); }
        // DIE and UP skip chasing; the else branch only waits for the dog to reach home.
        if (NavMeshStatus != "DIE" && NavMeshStatus != "UP")
        {
            PlayerOLD = Player.position;
            if (RunNavMesh)
            {
                navMeshAgent.SetDestination(Player.position);

                // Within 2.6 units the status becomes ATTACK, else IDLE; the movement check below
                // replaces either with RUN while the dog still moves, so the attack begins only
                // once it stops.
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

            // A displacement above 0.01 since the last call counts as moving.
            if (deltaPos.magnitude > 0.01)
            {
                anim.SetBool("isIdle", false);
                anim.SetBool("isWalking", true);
                anim.SetBool("isWalking2", false);
                anim.SetBool("isAttacking", false);
                anim.SetBool("isDie", false);
                anim.SetBool("isUp", false);

                // Closer than 5 units the dog slows to speed 2 with the second walk animation;
                // farther away it runs at speed 5.
                if (Vector3.Distance(Player.position, transform.position) < 5)
                {
                    anim.SetBool("isIdle", false);
                    anim.SetBool("isWalking", false);
                    anim.SetBool("isWalking2", true);
                    anim.SetBool("isAttacking", false);
                    anim.SetBool("isDie", false);
                    anim.SetBool("isUp", false);
                    
                    navMeshAgent.speed = 2;
                }
                else { navMeshAgent.speed = 5; }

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
                        anim.SetBool("isDie", false);
                        anim.SetBool("isUp", false);
                        // Only a stationary attacking dog advances the attack timer.
                        BloodTimerScreen = BloodTimerScreen + 1;
                        break;

                    case "IDLE":
                        anim.SetBool("isIdle", true);
                        anim.SetBool("isWalking", false);
                        anim.SetBool("isWalking2", false);
                        anim.SetBool("isAttacking", false);
                        anim.SetBool("isDie", false);
                        anim.SetBool("isUp", false);
                        break;

                    case "DIE":
                        anim.SetBool("isIdle", false);
                        anim.SetBool("isWalking", false);
                        anim.SetBool("isWalking2", false);
                        anim.SetBool("isAttacking", false);
                        anim.SetBool("isDie", true);
                        anim.SetBool("isUp", false);
                        break;
                    case "UP":
                        anim.SetBool("isIdle", false);
                        anim.SetBool("isWalking", false);
                        anim.SetBool("isWalking2", false);
                        anim.SetBool("isAttacking", false);
                        anim.SetBool("isDie", false);
                        anim.SetBool("isUp", true);
                        break;

                    default:
                        anim.SetBool("isIdle", true);
                        anim.SetBool("isWalking", false);
                        anim.SetBool("isWalking2", false);
                        anim.SetBool("isAttacking", false);
                        anim.SetBool("isDie", false);
                        anim.SetBool("isUp", false);
                        break;
                }

            }
        }
        else
        {
            // After an escape the dog walks home; within 3 units it returns to IDLE, and because
            // RunNavMesh is still true the chase resumes on the next frame. Turning Voice off and
            // on in one frame disables and re-enables its components.
            if (Vector3.Distance(HomeDog.position, transform.position) < 3)
            {
                NavMeshStatus = "IDLE";
                Whining.SetActive(false);
                Voice.SetActive(false);
                Voice.SetActive(true);
            }
        }


        // After 251 attack frames the chase state, meat, pick counters, controls, camera and blood
        // screen are reset, the player is moved to a fixed point and the dog walks to another
        // fixed point.
        if (PlayerTimeDie > 250)
        {
            RunNavMesh = false; SeeFirst = true; NavMeshStatus = string.Empty;
            MeSoundSteps.DeathPlayer(3, VariblesGlobalText.one_5);
            MeatObject.transform.position = new Vector3(32, 0.6f, -32f);
            MeatObject.SetActive(true);
            MeatUI.SetActive(false);
            VariblesParking.PickLeft = 0;
            VariblesParking.PickRight = 0;
            Control0.SetActive(true); Control1.SetActive(true);
            VariblesGlobal.CameraOff = true;
            VariblesGlobal.ControllOff = true;
            BloodTimerScreen = 0; BloodScreen.SetActive(false);
            ControlFist0.SetActive(false); ControlFist1.SetActive(false);
            PlayerTimeDie = 0;

            Player.position = new Vector3(47.3f, 2, -32.84f);

            anim.SetBool("isIdle", true);
            anim.SetBool("isWalking", false);
            anim.SetBool("isAttacking", false);
            anim.SetBool("isDie", false);
            anim.SetBool("isUp", false);

            navMeshAgent.SetDestination(new Vector3(14, 2, -52));
        }

        // The escape needs both pick counters above 444 while attacking. It runs before the attack
        // block and zeroes BloodTimerScreen, so that block is skipped this frame and does not set
        // ATTACK back.
        if (VariblesParking.PickLeft > 444 && VariblesParking.PickRight > 444 && NavMeshStatus == "ATTACK")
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
        // camera at MonsterCamera and shows the fist controls instead of the movement controls.
        if (BloodTimerScreen >= 1)
        {
            MeatUI.SetActive(false);
            NavMeshStatus = "ATTACK";
            Player.position = PlayerOLD;
            VariblesGlobal.CameraOff = false; cam.transform.LookAt(MonsterCamera);
            Control0.SetActive(false); Control1.SetActive(false);
            ControlFist0.SetActive(true); ControlFist1.SetActive(true);
            VariblesGlobal.ControllOff = false;

            // Kick is switched on while the timer is between 49 and 59; it is switched off only
            // when the timer is below 1.
            if (BloodTimerScreen > 48 && BloodTimerScreen < 60) Kick.SetActive(true);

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
    /// Skips the call when the name matches the last one; otherwise it clears five bools, not isDie
    /// or isUp, and sets the requested one. The direct SetBool calls in PeopleSelect do not update
    /// AnimT2, so a repeated name does nothing even if those calls changed the bools since.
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
