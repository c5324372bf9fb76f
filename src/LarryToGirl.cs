using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Keeps this agent walking toward Girl with the walking animation.
/// </summary>
public class LarryToGirl : MonoBehaviour
{
    private NavMeshAgent navMeshAgent; // Компонент, отвечающий за навигацию
    private Animator anim;
    public GameObject Girl;

    // Start is called before the first frame update
    void Start()
    {
        navMeshAgent = GetComponent<NavMeshAgent>(); // Получение ссылок на компоненты
        anim = GetComponent<Animator>();
        anim.SetBool("isIdle", false);
        anim.SetBool("isWalking", true);
        anim.SetBool("isAttacking", false);
        anim.SetBool("isDie", false);
    }

    // Update is called once per frame
    void Update()
    {
        // The destination is reset every frame so the agent follows Girl if it moves.
        navMeshAgent.SetDestination(Girl.transform.position);
        
    }
}
