/*
 * Drives a NavMesh dog through a three-state machine from Update. State 0 walks to a fixed point
 * facing Eat and moves to state 2 when the player is 3 to 6 units away. State 2 faces the player,
 * going to state 1 at 3 units or back to 0 at 6 or more. State 1 chases and attacks; after about a
 * second it calls MeSoundSteps.DeathPlayer, moves the player to a fixed spot and returns to state
 * 0.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;   

public class DogT1 : MonoBehaviour {     

	NavMeshAgent navMeshAgent;
    public GameObject Player;
    public GameObject Eat;
    int TimerEat = 0;
    public GameObject Voice1;
    public GameObject VoiceAttack;
    int TimerDie = 0;

	private Animator anim; 
    private string AnimT2 = "";
    int State = 0;
    /*
    State 0 = Идет в кухню
    State 1 = Атакует игрока
    State 2 = Обнаружил игрока но еще дистанция большая
    */
    Vector3 lastPos;
    float TimerLeft = 1; // таймер до смерти

	void Start () {
        navMeshAgent = this.GetComponent<NavMeshAgent> ();

		anim = this.GetComponent<Animator> ();
		
	}		

    // Update is called once per frame
    void Update () {
        // The handler may change State, so Voice1 follows the state that ran this frame; it is
        // active only after a state 2 frame.
        switch (State) {
        case 0:
            State_0();
            Voice1.SetActive(false);
            break;
            
        case 1:
            State_1();
            Voice1.SetActive(false);
            break;
        case 2:
            State_2();
            Voice1.SetActive(true);
                break;  
        }            
	}

    //State 0
    void State_0() {     
        // TimerEat counts frames, not seconds: the eat animation starts on the 12th frame in state
        // 0, and the counter, never reset here, makes later returns play it at once.
        if (TimerEat > 10)
        {
            SetAnimate("isEat");  
        }else{
            TimerEat++;
        }        

        // The player must be inside the 3–6 band to be noticed from state 0; a player closer than
        // 3 units triggers nothing here.
        if (Vector3.Distance(Player.transform.position, this.transform.position) >= 3 & Vector3.Distance(Player.transform.position, this.transform.position) <= 6) {     
            State = 2;
        }
        Vector3 targetPostition = Eat.transform.position - this.transform.position;
        this.transform.rotation = Quaternion.Slerp(this.transform.rotation,
                                          Quaternion.LookRotation(targetPostition), 0.1f);
        navMeshAgent.SetDestination(new Vector3(17.69f, -0.02f, -57.82f)); 
    }
    
    //State 1 Атакует
    void State_1() {
        MeSoundSteps.AttackPlayer(1f);                
        VoiceAttack.SetActive(true);
        Vector3 targetPostition = Player.transform.position - this.transform.position;
        this.transform.rotation = Quaternion.Slerp(this.transform.rotation,
                                          Quaternion.LookRotation(targetPostition), 1f);       
        navMeshAgent.SetDestination(Player.transform.position);   
        SetAnimate("isAttack");
        // TimerLeft starts at 1 and loses Time.deltaTime each frame, so the kill fires once it
        // goes below zero after roughly a second of attack; it is then refilled to 1.
        if (TimerLeft < 0) {
            MeSoundSteps.DeathPlayer(3f,VariblesGlobalText.one_2);
            Player.transform.position = new Vector3(45 , 1 , -54);               
            State = 0;
            TimerLeft = 1;
            VoiceAttack.SetActive(false);         
        }else
        {  
            TimerLeft -= Time.deltaTime;            
        }                                
    }
    
    // State2 Обнаружил но еще далеко
    void State_2() {               
       if(Vector3.Distance(Player.transform.position, this.transform.position) <= 3 ) {  
            State = 1;
        }
        if(Vector3.Distance(Player.transform.position, this.transform.position) >= 6 ) {  
            State = 0;
        }
        Vector3 targetPostition = Player.transform.position - this.transform.position;
        this.transform.rotation = Quaternion.Slerp(this.transform.rotation,
                                          Quaternion.LookRotation(targetPostition), 1f);       
        SetAnimate("isIdle");
    }            
   
	/// <summary>
	/// Acts only when the requested animation differs from the last one, clearing all three bools
	/// before setting the new one so only one stays true.
	/// </summary>
	private void SetAnimate(string AnimT){
		if (AnimT2 != AnimT) {
			AnimT2 = AnimT;
			anim.SetBool ("isIdle", false);
			anim.SetBool ("isEat", false);
			anim.SetBool ("isAttack", false);      
			anim.SetBool (AnimT, true);
		}
  }    
}
