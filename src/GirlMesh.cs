/*
 * Runs a one-time scripted chase. When the player first comes within 10 units, the character runs
 * to Target, plays its sound, shows MonsterForGirl and turns the camera toward MonsterCamera for
 * the first 100 frames. On reaching Target it deactivates itself and starts BGMusic.
 */
using UnityEngine;
using UnityEngine.AI;


public class GirlMesh : MonoBehaviour
{
    public Transform Target;
    public Transform Player;
    private NavMeshAgent navMeshAgent;
    private Animator anim;
    private AudioSource audioSource;

    public bool RunGirl;

    public Transform MonsterCamera;
    public Camera cam;
    private int CameraTimer;

    public GameObject MonsterForGirl, BGMusic, StepsSound;

    public bool SeeGirlFirst = true;

    /// <summary>
    /// Set to 1 on detection and to 2 once timeLeft, starting at 3 seconds, runs out; nothing else
    /// in this class reads it.
    /// </summary>
    private int State;
    private float timeLeft = 3.0f;


    // Start is called before the first frame update
    void Start()
    {
        navMeshAgent = this.GetComponent<NavMeshAgent>();
        anim = this.GetComponent<Animator>();
        audioSource = this.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if(State == 1)
        {
            timeLeft -= Time.deltaTime;
            if (timeLeft < 0)
            {
               State = 2;
            }
        }

        if (Vector3.Distance(Player.position, transform.position) < 10 && SeeGirlFirst) { RunGirl = true; SeeGirlFirst = false; audioSource.Play(); MonsterForGirl.SetActive(true); State = 1; StepsSound.SetActive(true); }
        if (RunGirl)
        {
            // For 100 frames the camera is forced to look at MonsterCamera; after that it is
            // released.
            if (CameraTimer < 100) { VariblesGlobal.CameraOff = false; cam.transform.LookAt(MonsterCamera); CameraTimer++; } else { VariblesGlobal.CameraOff = true;  }

            if (Vector3.Distance(Target.position, transform.position) > 3)
            {
                navMeshAgent.SetDestination(Target.position);
                anim.SetBool("isIdle", false);
                anim.SetBool("isWalking", true);
                anim.SetBool("isAttacking", false);
            }
            else
            {
                // Deactivating this object stops its Update, so the chase ends here.
                this.gameObject.SetActive(false);
                BGMusic.SetActive(true);
                MonsterForGirl.SetActive(false);
            }
        }
        else
        {
            anim.SetBool("isIdle", true);
            anim.SetBool("isWalking", false);
            anim.SetBool("isAttacking", false);
        }
    }
}
