/*
 * NavMesh enemy with two states. In state 0 it waits at its spawn point turning toward the player,
 * and it switches to state 1 once the player is within 7 units. In state 1 it chases while the
 * player is within 14 units, sets GrannyForMe and writes the three_1 text. Update forces state 0
 * on every frame that ZombieUP is false, which is the only way back out of state 1. SetAnimate
 * keeps exactly one animator bool on, and TeleporteT snaps the agent back to spawn.
 */
using UnityEngine;
using UnityEngine.AI;

public class Granny : MonoBehaviour
{
    NavMeshAgent navMeshAgent;
    Animator anim;
    private GameObject MePlayer;
    private GameObject MeCamera;
    /// <summary>
    /// Captured in Start and used as the home point that state 0 returns to.
    /// </summary>
    private Vector3 spawnPos;

    /// <summary>
    /// Last animation name applied, so the animator bools are rewritten only when the name changes.
    /// </summary>
    private string AnimT2;

    public GameObject SoundSteps;

    void Start()
    {
        navMeshAgent = GetComponent<NavMeshAgent>();
        anim = GetComponent<Animator>();
        SetAnimate("isIdle");

        spawnPos = gameObject.transform.position;
        MePlayer = GameObject.FindWithTag("Player");
        MeCamera = GameObject.FindWithTag("MainCamera");
    }

    private int State;
    private bool TeleportBool;

    void Update()
    {
        if (VariblessTree.ZombieUP == false) State = 0;


        switch (State)
        {
            case 0:
                State_0();
                break;
            case 1:
                State_1();
                break;
        }
    }

    private void State_0()
    {
        // At 3 or more units from spawn the agent is warped back at once rather than walked.
        if (Vector3.Distance(transform.position, spawnPos) >= 3)
        {
            TeleporteT(spawnPos);
        }

        SetAnimate("isIdle");
        SoundSteps.SetActive(false);
        VariblessTree.GrannyForMe = false;

        Vector3 direction = MePlayer.transform.position - transform.position;
        // A fixed Slerp factor of 0.1 turns 10% of the remaining angle per frame, so the turn rate
        // depends on frame rate.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);

        if (Vector3.Distance(transform.position, MePlayer.transform.position) <= 7)
        {
            // Chasing starts at 7 units but only pauses beyond 14. A player at 10 units therefore
            // does not start a chase, yet does not end one either.
            State = 1;
        }
    }

    private void State_1()
    {
        float distance = Vector3.Distance(transform.position, MePlayer.transform.position);

        if (distance <= 14)
        {
            VariblessTree.GrannyForMe = true;
            //след за игроком
            Vector3 direction = MePlayer.transform.position - transform.position;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
            navMeshAgent.isStopped = false;
            navMeshAgent.SetDestination(MePlayer.transform.position);
            // Within 2.3 units it shows idle and mutes steps, although the agent still keeps the
            // player as its destination.
            if (Vector3.Distance(transform.position, MePlayer.transform.position) <= 2.3)
            {
                SetAnimate("isIdle");
                SoundSteps.SetActive(false);
            }
            else
            {
                SetAnimate("isRun");
                SoundSteps.SetActive(true);
            }

            // Between 10 and 14 units it keeps running and also sets the warning text. For
            // example, at 12 units both happen on the same frame.
            if (distance >= 10)
            {
                PlayerText.PrintText = VariblesGlobalText.three_1;
                PlayerText.PrintTime = 50;
                PlayerText.NoBlockControll = false;
            }
        }
        else
        {
            // Beyond 14 units it stops and drops its path but stays in state 1, so it resumes the
            // chase once the player is back within 14.
            VariblessTree.GrannyForMe = false;
            PlayerText.PrintText = VariblesGlobalText.three_1;
            PlayerText.PrintTime = 50;
            PlayerText.NoBlockControll = false;

            SetAnimate("isIdle");
            SoundSteps.SetActive(false);
            navMeshAgent.isStopped = true;
            navMeshAgent.ResetPath();
        }
    }

    //animation-----------
    void SetAnimate(string AnimT)
    {
        // Turning both bools off before setting AnimT leaves only one true. The first call from
        // Start always passes because AnimT2 starts null.
        if (AnimT2 != AnimT)
        {
            AnimT2 = AnimT;
            anim.SetBool("isIdle", false);
            anim.SetBool("isRun", false);
            anim.SetBool(AnimT, true);
        }
    }

    void TeleporteT(Vector3 PosTeleport)
    {
        // The path is cleared before Warp, and the destination set afterwards is the new position
        // itself, so the agent arrives standing still.
        navMeshAgent.isStopped = true;
        navMeshAgent.ResetPath();

        navMeshAgent.Warp(PosTeleport);
        navMeshAgent.isStopped = false;
        navMeshAgent.SetDestination(PosTeleport);
        gameObject.transform.position = PosTeleport;
    }
}
