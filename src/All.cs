/*
 * Unity level scripts for zombies, doors, keys, a switch and UI buttons. The zombies count down in
 * frames or seconds. They chase the player, then either lose to the player's counter-clicks or
 * move the player to a fixed point. The scripts talk only through static flags and counters on
 * shared classes (VariblessTree, VariblesParking, VariblesTwo, VariblesGlobal). One script sets a
 * value in a callback and another reads it on its next Update. For example, the UI's PickLeft and
 * PickRight counts are read and zeroed when a zombie's attack window ends, and ClickHandDrop is
 * consumed by the first key or switch whose Update finds the hand within 1 unit.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using Random = UnityEngine.Random;


/// <summary>
/// Zombie that stays posed at its spawn until an electric key flag is set, then runs to the player
/// and holds them in an attack whose outcome depends on the pick counters when its frame window
/// ends.
/// </summary>
public class ZombieReshetkaT3_3 : MonoBehaviour{

	NavMeshAgent navMeshAgent;
	private Animator anim;
	/// <summary>
	/// Last animation bool requested; starts null, so the first SetAnimate call always applies.
	/// </summary>
	string AnimT2;
	/// <summary>
	/// 0 idle at spawn, 1 chase, 2 attack, 3 defeat, 4 inert after defeat.
	/// </summary>
	int State;
	/// <summary>
	/// Timer1 and TimerAttack count frames, not seconds, so their real durations depend on frame
	/// rate.
	/// </summary>
	int Timer1,TimerMax,TimerAttack;
	/// <summary>
	/// Spawn pose captured in Start and reapplied on every idle frame.
	/// </summary>
	Vector3 position;
	Quaternion rotation;

	GameObject MePlayer;
	GameObject MeCamera;
	public GameObject fistLeft,fistRight,Control0,Control1;
	public GameObject Voice,Death;


	void Start () {
	   position = gameObject.transform.position;
	   rotation = gameObject.transform.rotation;
	   navMeshAgent = GetComponent<NavMeshAgent> ();
	   anim = GetComponent<Animator>();
	   SetAnimate("isDie");
	   // The integer overload of Random.Range excludes the maximum, so TimerMax is 100 to 149
	   // frames.
	   TimerMax = UnityEngine.Random.Range(100,150);
	   MePlayer = GameObject.FindWithTag("Player");
	   MeCamera = GameObject.FindWithTag("MainCamera");
	}
	



	void Update () {
	   // Runs before the switch, so while the flag stays true it overrides whatever state the
	   // previous frame set, including a chase started by State_0.
	   if(VariblessTree.ZombiesResetka == true){State = 0;}

		// State 4, set after a defeat, matches no case, so the zombie then does nothing until the
		// ZombiesResetka check above forces state 0.
		switch (State){
		  case 0:State_0(); break;
		  case 1:State_1(); break;
		  case 2:State_2(); break;
		  case 3:State_3(); break;
		}
		
		
		
	}
	
	
	
	void State_0() {
	   Voice.SetActive(false);
       // The pose reset below still runs this frame; the chase itself begins on the next Update.
       if(VariblessTree.ElectrKey3 == true || VariblessTree.ElectrKey4all == true){State = 1;}
	   gameObject.transform.SetPositionAndRotation (position, rotation);
	   // Timer1 is never reset, so once it passes TimerMax (e.g. after 121 frames for TimerMax
	   // 120) the bite pose is requested on every idle frame.
	   if(Timer1 > TimerMax){SetAnimate("isBite");}
       else{Timer1++;}
    }
	
	void State_1() {
		      navMeshAgent.SetDestination(MePlayer.transform.position);
              SetAnimate("isRun");
			  Voice.SetActive(true);
		
		      // The destination is refreshed every frame; switching to attack at 2 units does not
		      // stop the agent.
		      if(Vector3.Distance(transform.position, MePlayer.transform.position) <= 2.0f) {State = 2;}	  
	
	}
	
	void State_2() {
		   MeSoundSteps.AttackPlayer(1);
           SetAnimate("isAttack");
		   // Both flags stay false while the player is held; State_3 and ResetT set them back to
		   // true.
		   VariblesGlobal.CameraOff = false; VariblesGlobal.ControllOff = false;
           fistLeft.SetActive(true); fistRight.SetActive(true); Control0.SetActive(false); Control1.SetActive(false); 
           Vector3 direction =  (MePlayer.transform.position - transform.position);
           // A factor of 0.1 turns a tenth of the remaining angle each frame, so the turn speed
           // depends on frame rate.
           transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
           MeCamera.transform.LookAt(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1.5f, gameObject.transform.position.z));
		   
		   // TimerAttack climbs 0 to 151 one step per frame, so this first passes on the 152nd
		   // attack frame. Winning needs each counter above 1 (two clicks per side, or one
		   // electroshocker click that sets both to 1000) and ElectrKey4all false; otherwise
		   // ResetT runs. Clicks made before the attack also count, because the counters are
		   // zeroed only here.
		   if(TimerAttack > 150){
		        if(VariblesParking.PickLeft > 1 && VariblesParking.PickRight > 1 && VariblessTree.ElectrKey4all == false){State = 3;} else{ResetT();} VariblesParking.PickLeft = 0; VariblesParking.PickRight = 0;
		   } else{TimerAttack++;}
		
	}

	void State_3() {
			SetAnimate("isDie"); Death.SetActive(true); Voice.SetActive(false); VariblesGlobal.CameraOff = true; VariblesGlobal.ControllOff = true;
            fistLeft.SetActive(false); fistRight.SetActive(false); Control0.SetActive(true); Control1.SetActive(true);
			// TimerAttack is zeroed here because the check in State_2 leaves it at 151.
			State = 4; TimerAttack = 0;
	}
	
	/// <summary>
	/// This respawns the player. It clears all four electric key flags and sets ZombiesResetka,
	/// which keeps this zombie dormant through the check at the top of Update.
	/// </summary>
	void ResetT(){
		Death.SetActive(false); Voice.SetActive(false); VariblessTree.ZombiesResetka = true; 
		VariblessTree.ElectrKey1 = false; VariblessTree.ElectrKey2 = false; VariblessTree.ElectrKey3 = false; VariblessTree.ElectrKey4all = false;
	    VariblesGlobal.CameraOff = true; VariblesGlobal.ControllOff = true; 
         fistLeft.SetActive(false); fistRight.SetActive(false); Control0.SetActive(true); Control1.SetActive(true);
         MeSoundSteps.DeathPlayer(3,VariblesGlobalText.one_2);
		 MePlayer.transform.position = new Vector3(27,2,-67);
		 TimerAttack = 0;
	}
	
   /// <summary>
   /// Clears all four bools and sets the requested one, but only when it differs from the last
   /// request, so per-frame calls do not retrigger animator transitions. A name other than these
   /// four leaves all four false.
   /// </summary>
   private void SetAnimate(string AnimT){
        if(AnimT2 != AnimT){
         AnimT2 = AnimT;
         anim.SetBool("isBite", false);
		 anim.SetBool("isAttack", false);
		 anim.SetBool("isRun", false);
		 anim.SetBool("isDie", false);
         anim.SetBool(AnimT, true);
        } 
    }

}
/// <summary>
/// Same cycle as ZombieReshetkaT3_3, but started by ZombieLast, with a shorter attack window and a
/// reset that returns it straight to idle.
/// </summary>
public class ZombieThreeLast : MonoBehaviour{

	NavMeshAgent navMeshAgent;
	private Animator anim;
	string AnimT2;
	int State;
	int Timer1,TimerMax,TimerAttack;
	Vector3 position;
	Quaternion rotation;

	GameObject MePlayer;
	GameObject MeCamera;
	public GameObject fistLeft,fistRight,Control0,Control1;
	public GameObject Voice,VoiceAAA,Death;


	void Start () {
	   position = gameObject.transform.position;
	   rotation = gameObject.transform.rotation;
	   navMeshAgent = GetComponent<NavMeshAgent> ();
	   anim = GetComponent<Animator>();
	   SetAnimate("isDie");
	   TimerMax = UnityEngine.Random.Range(100,150);
	   MePlayer = GameObject.FindWithTag("Player");
	   MeCamera = GameObject.FindWithTag("MainCamera");
	}
	



	/// <summary>
	/// There is no global override here, so once State_3 sets state 4 nothing in this class changes
	/// it and the zombie stays inert.
	/// </summary>
	void Update () {

		switch (State){
		  case 0:State_0(); break;
		  case 1:State_1(); break;
		  case 2:State_2(); break;
		  case 3:State_3(); break;
		}
		

	   
		
		
		
	}
	
	
	
	void State_0() {
	   Voice.SetActive(false);
       // ResetT clears ZombieLast, so a new chase needs the flag raised again.
       if(VariblessTree.ZombieLast == true){State = 1;}
	   gameObject.transform.SetPositionAndRotation (position, rotation);
	   if(Timer1 > TimerMax){SetAnimate("isBite");}
       else{Timer1++;}
    }
	
	void State_1() {
		      navMeshAgent.SetDestination(MePlayer.transform.position);
              SetAnimate("isRun");
			  // Both voices start with the chase; only Voice is switched off on idle, defeat or
			  // reset.
			  VoiceAAA.SetActive(true); Voice.SetActive(true);
		
		     if(Vector3.Distance(transform.position, MePlayer.transform.position) <= 2.0f) {State = 2;}	  
	
	}
	
	void State_2() {
           SetAnimate("isAttack");
		   MeSoundSteps.AttackPlayer(1);
		   VariblesGlobal.CameraOff = false; VariblesGlobal.ControllOff = false;
           fistLeft.SetActive(true); fistRight.SetActive(true); Control0.SetActive(false); Control1.SetActive(false); 
           Vector3 direction =  (MePlayer.transform.position - transform.position);
           transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
           MeCamera.transform.LookAt(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1.5f, gameObject.transform.position.z));
		   
		   // First passes on the 102nd attack frame (counter 0 to 101); the win condition matches
		   // the other zombie, including the ElectrKey4all test.
		   if(TimerAttack > 100){
		        if(VariblesParking.PickLeft > 1 && VariblesParking.PickRight > 1 && VariblessTree.ElectrKey4all == false){State = 3;} else{ResetT();} VariblesParking.PickLeft = 0; VariblesParking.PickRight = 0;
		   } else{TimerAttack++;}
		
	}

	void State_3() {
			SetAnimate("isDie"); Death.SetActive(true); Voice.SetActive(false); VariblesGlobal.CameraOff = true; VariblesGlobal.ControllOff = true;
            fistLeft.SetActive(false); fistRight.SetActive(false); Control0.SetActive(true); Control1.SetActive(true);
			State = 4;
	}
	
	void ResetT(){
			Death.SetActive(false); Voice.SetActive(false); VariblesGlobal.CameraOff = true; VariblesGlobal.ControllOff = true;
            fistLeft.SetActive(false); fistRight.SetActive(false); Control0.SetActive(true); Control1.SetActive(true);
			// Unlike the other zombie's ResetT, this one sets State to 0 itself and clears
			// ZombieLast, so the zombie idles until the flag is raised again.
			MePlayer.transform.position = new Vector3(24,2,-75); VariblessTree.ZombieLast = false; State = 0; TimerAttack = 0;
			VariblessTree.ZombieLastCloseDoor = true;
			MeSoundSteps.DeathPlayer(3,VariblesGlobalText.one_2);
	}
	
   private void SetAnimate(string AnimT){
        if(AnimT2 != AnimT){
         AnimT2 = AnimT;
         anim.SetBool("isBite", false);
		 anim.SetBool("isAttack", false);
		 anim.SetBool("isRun", false);
		 anim.SetBool("isDie", false);
         anim.SetBool(AnimT, true);
        } 
    }

}
/// <summary>
/// Raises ZombieUP when a collider tagged Player enters; both riser zombies poll that flag each
/// frame.
/// </summary>
public class TriggerZombieUpthree : MonoBehaviour{

   void OnTriggerEnter (Collider col){if(col.tag == "Player") {VariblessTree.ZombieUP = true;} }

}
/// <summary>
/// Zombie lying at its spawn that wakes after ZombieUP is set. It rises as the player comes near,
/// walks after them and, on contact, moves the player to a fixed point after a one-second timer.
/// </summary>
public class ZombieUpThree1 : MonoBehaviour{

   	NavMeshAgent navMeshAgent;
	private string AnimT2 = string.Empty;
	int State;
	/// <summary>
	/// TimerDie is measured in seconds through Time.deltaTime, unlike the frame counters of the
	/// other zombies.
	/// </summary>
	float timeLeft = 2.0f; float TimerDie = 1.0f;
	/// <summary>
	/// Only the spawn position is stored; the rotation is not restored on return.
	/// </summary>
	Vector3 spawnPos;

	GameObject MePlayer,MeCamera;
	public GameObject Voice1,Voice2;

	void Start () {
       
	   navMeshAgent = GetComponent<NavMeshAgent>();
	   MePlayer = GameObject.FindWithTag("Player"); MeCamera = GameObject.FindWithTag("MainCamera"); 
	   spawnPos = gameObject.transform.position;
	   SetAnimate("isDie");
	
	}
	
	void Update () {
		// Clearing ZombieUP anywhere, as YouDie does, drops this zombie back to idle on its next
		// frame.
		if(VariblessTree.ZombieUP == false){State = 0;}

		switch (State){
		  // The transition is checked after State_0, so the zombie is pulled home and posed dead
		  // at least once before it wakes.
		  case 0:State_0(); if(VariblessTree.ZombieUP == true){State = 1;} break;
		  case 1:State_1(); break;
		  case 2:State_2(); break;
		  case 3:State_3(); break;
		}
		
		
	}
	
	void State_0() {
		 // Warps only when 3 or more units away, so small drift does not trigger a warp every
		 // frame.
		 if(Vector3.Distance(transform.position, spawnPos) >= 3){TeleporteT(spawnPos); }
		 SetAnimate("isDie"); Voice1.SetActive(false);
		 
	}
	
	void State_1() {
		 
		 // Rises and turns within 8 units, at a very slow 0.01 per frame. Chasing begins at 5, so
		 // between 5 and 8 units it stands up facing the player.
		 if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 8){
			 SetAnimate("isUp");
            
            Vector3 direction = (MePlayer.transform.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.01f);
		 Voice1.SetActive(true);
		 }
		 
		 if(Vector3.Distance (MePlayer.transform.position, transform.position) <= 5) {State = 2;}
		 
		 
	}

	void State_2() {
		 // Global speed is raised while chasing; YouDie restores it to 2.
		 VariblesGlobal.Speed = 3;
		 if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 5){
         Vector3 direction = (new Vector3(MePlayer.transform.position.x , 0.1f , MePlayer.transform.position.z) - transform.position);
         // A factor of 1 snaps the zombie straight to face the target instead of easing.
         transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 1f);
		 }
         navMeshAgent.SetDestination(new Vector3(MePlayer.transform.position.x , 0.1f , MePlayer.transform.position.z));
		 
		 // Example: at 15 units the agent moves at 4, at 10 units at 1.
		 if(Vector3.Distance(MePlayer.transform.position, transform.position) > 14){navMeshAgent.speed = 4f; } else{navMeshAgent.speed = 1f; }
         // Within 2 units it switches to attack; State_3 then repeats every frame until YouDie
         // clears ZombieUP.
         if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 2){
		     State = 3;
         }else{SetAnimate("isWalking");}	

	}
	
	void State_3() {
           Voice2.SetActive(true);
           SetAnimate("isAttack");
		   MeSoundSteps.AttackPlayer(1);
		   YouDie();
		
	}
	
	void YouDie() {
		// At 60 fps TimerDie drops by about 0.0167 per frame, so it goes below zero after roughly
		// 61 frames.
		this.TimerDie -= Time.deltaTime;
       if (this.TimerDie < 0.0f) {
	      VariblesGlobal.Speed = 2;
		  // Clearing ZombieUP sends both riser zombies back to idle through their Update checks.
		  VariblessTree.ZombieUP = false; MeSoundSteps.DeathPlayer(3,VariblesGlobalText.one_2); 
		  MePlayer.transform.position = new Vector3(45.51f, 2, -55.21f); Voice2.SetActive(false);
	     
		  // Reset so the next attack again waits a full second.
		  TimerDie = 1.0f;
       }
	}
	
   /// <summary>
   /// Same deduplicated bool switch as the other zombies, but it fetches the Animator on every
   /// call; AnimT2 starts empty, so the first call applies.
   /// </summary>
   private void SetAnimate(string AnimT){
        if(AnimT2 != AnimT){
         AnimT2 = AnimT;
         GetComponent<Animator>().SetBool("isDie", false);
         GetComponent<Animator>().SetBool("isWalking", false);
		 GetComponent<Animator>().SetBool("isUp", false);
		 GetComponent<Animator>().SetBool("isAttack", false);
         GetComponent<Animator>().SetBool(AnimT, true);
        } 
		
    }
	
	void TeleporteT(Vector3 PosTeleport){
	    // Stops the agent and clears its path before Warp. It then targets the spawn point itself,
	    // so the agent's new destination is where it already stands. The transform is also set
	    // directly.
	    navMeshAgent.isStopped = true; navMeshAgent.ResetPath (); navMeshAgent.Warp(PosTeleport); navMeshAgent.isStopped = false; navMeshAgent.SetDestination(PosTeleport);
        transform.position = PosTeleport;
	}
		
	
}
/// <summary>
/// Variant of ZombieUpThree1 that wakes at 9 units and starts chasing at 7, caches the Animator,
/// and shares ZombieUP and the player's return point with it.
/// </summary>
public class ZombieUpThree2 : MonoBehaviour{

   	NavMeshAgent navMeshAgent;
	private Animator anim;
	private string AnimT2 = string.Empty;
	int State;
	float timeLeft = 2.0f; float TimerDie = 1.0f;
	Vector3 spawnPos;

	GameObject MePlayer,MeCamera;
	public GameObject Voice1,Voice2;

	void Start () {
       
	   navMeshAgent = GetComponent<NavMeshAgent>(); anim = GetComponent<Animator>();
	   MePlayer = GameObject.FindWithTag("Player"); MeCamera = GameObject.FindWithTag("MainCamera"); 
	   spawnPos = gameObject.transform.position;
	   SetAnimate("isDie");
	
	}
	
	void Update () {
		if(VariblessTree.ZombieUP == false){State = 0;}

		switch (State){
		  case 0:State_0(); if(VariblessTree.ZombieUP == true){State = 1;} break;
		  case 1:State_1(); break;
		  case 2:State_2(); break;
		  case 3:State_3(); break;
		}
		
		
	}
	
	void State_0() {
		 if(Vector3.Distance(transform.position, spawnPos) >= 3){TeleporteT(spawnPos); }
		 SetAnimate("isDie"); Voice1.SetActive(false);
		 
	}
	
	void State_1() {
		 
		 if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 9){
			 SetAnimate("isUp");
            
            Vector3 direction = (MePlayer.transform.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.01f);
		 Voice1.SetActive(true);
		 }
		 
		 if(Vector3.Distance (MePlayer.transform.position, transform.position) <= 7) {State = 2;}
		 
		 
	}

	void State_2() {
		 // Walking is requested before the distance checks; SetAnimate ignores the repeat request
		 // below.
		 VariblesGlobal.Speed = 3; SetAnimate("isWalking");
		 if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 5){
         Vector3 direction = (new Vector3(MePlayer.transform.position.x , 0.1f , MePlayer.transform.position.z) - transform.position);
         transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 1f);
		 }
         navMeshAgent.SetDestination(new Vector3(MePlayer.transform.position.x , 0.1f , MePlayer.transform.position.z));
		 
		 if(Vector3.Distance(MePlayer.transform.position, transform.position) > 14){navMeshAgent.speed = 4f; } else{navMeshAgent.speed = 1f; }
         if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 2){
		     State = 3;
         }else{SetAnimate("isWalking");}	

	}
	
	void State_3() {
           Voice2.SetActive(true);
           SetAnimate("isAttack");
		   MeSoundSteps.AttackPlayer(1);
		   YouDie();
		
	}
	
	/// <summary>
	/// Either riser reaching the player clears the shared ZombieUP, so both return to spawn.
	/// </summary>
	void YouDie() {
		this.TimerDie -= Time.deltaTime;
       if (this.TimerDie < 0.0f) {
	      VariblesGlobal.Speed = 2;
		  VariblessTree.ZombieUP = false;
		  MeSoundSteps.DeathPlayer(3,VariblesGlobalText.one_2);
		  MePlayer.transform.position = new Vector3(45.51f, 2, -55.21f); Voice2.SetActive(false);
	     
		  TimerDie = 1.0f;
       }
	}
	
   private void SetAnimate(string AnimT){
        if(AnimT2 != AnimT){
         AnimT2 = AnimT;
         anim.SetBool("isDie", false);
		 anim.SetBool("isWalking", false);
		 anim.SetBool("isUp", false);
		 anim.SetBool("isAttack", false);
         anim.SetBool(AnimT, true);
        } 
    }
	
	void TeleporteT(Vector3 PosTeleport){
	    navMeshAgent.isStopped = true; navMeshAgent.ResetPath (); navMeshAgent.Warp(PosTeleport); navMeshAgent.isStopped = false; navMeshAgent.SetDestination(PosTeleport);
        transform.position = PosTeleport;
	}
		
	
}
/// <summary>
/// UI button callbacks that adjust shared counters and flags, move the player and toggle the
/// flashlight through MeSoundSteps.
/// </summary>
public class DefenceUiTwo : MonoBehaviour {

	AudioSource Audio;
	public GameObject Player;
    public AudioClip ElectroShokerSound;	

	void Start() {
	   Audio = GetComponent<AudioSource>();
	   Audio.volume = 1;
	}	

    public void DevenceARA() {Varibles.ClickDefence = Varibles.ClickDefence + 1;}
	/// <summary>
	/// Each press adds 1; a zombie attack counts as won only if both counters are above 1 when its
	/// window ends.
	/// </summary>
	public void PickLeft() {VariblesParking.PickLeft = VariblesParking.PickLeft + 1;}
	public void PickRight() {VariblesParking.PickRight = VariblesParking.PickRight + 1;}	
	
	public void ElectroshokerClick(){
		// 1000 satisfies both counters in one click; the sound does not restart while it is still
		// playing.
		VariblesParking.PickLeft = 1000;
		VariblesParking.PickRight = 1000;
		if (!Audio.isPlaying){Audio.PlayOneShot(ElectroShokerSound); }
	}

	/// <summary>
	/// Each arrow moves the player to its own fixed point.
	/// </summary>
	public void ArrowLeft()  {Player.transform.position = new Vector3(22.7f, 1, -16.47f);}
	public void ArrowRight() {Player.transform.position = new Vector3(22.77f, 1, -20.96f);}
	
	 public void FonarClick() {
     if(MeSoundSteps.FonarStatus){MeSoundSteps.FonarHide();}else{MeSoundSteps.FonarShow();}
     } 
	 /// <summary>
	 /// The flag stays set until a key or switch with the hand within 1 unit consumes it.
	 /// </summary>
	 public void ClickHandDrop() {VariblesGlobal.ClickHandDrop = true;}
}
/// <summary>
/// Door that swings open once VariblesTwo.KeyA5 is set and the player has entered its trigger.
/// </summary>
public class DoorTwoA5 : MonoBehaviour
{
    public AudioClip OpenAudio;
    public AudioClip CloseAudio;
	private bool AudioS;
    Vector3 defaultRot;
    Vector3 openRot;
    bool open;
    bool enter;
    public float smooth = 2.0f;
    public float DoorOpenAngle  = 90.0f;

    void Start()
    {
        defaultRot = transform.eulerAngles;
        // The open angle is the start yaw plus DoorOpenAngle, e.g. 180 + 90 = 270.
        openRot = new Vector3(defaultRot.x, defaultRot.y + DoorOpenAngle, defaultRot.z);
    }


    void Update()
    {
        if(enter == true)
        {   
            if (VariblesTwo.KeyA5 == true)
            {
                if(AudioS == false){GetComponent<AudioSource>().PlayOneShot(OpenAudio); AudioS = true;}
                // Slerp by Time.deltaTime * smooth closes a fraction of the remaining angle each
                // frame, about 3.3 percent at 60 fps with smooth 2. The door eases toward openRot
                // and never passes it.
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);
            }else{
               // The message is refreshed every frame while the player waits inside without the
               // key.
               PlayerText.PrintTextV2 = VariblesGlobalText.hospital_5; PlayerText.PrintTimeV2 = 3;
            }
        }
    }

    

    void OnTriggerEnter(Collider col) { if (col.tag == "Player") { enter = true; } }
    /// <summary>
    /// Once the key is held, leaving does not clear enter, so the door keeps opening after the
    /// player walks away.
    /// </summary>
    void OnTriggerExit(Collider col)  { if (col.tag == "Player" && VariblesTwo.KeyA5 == false) { enter = false;} }
}
/// <summary>
/// Same as DoorTwoA5 for KeyA6, but the locked message uses PrintText with a longer time and sets
/// NoBlockControll to false.
/// </summary>
public class DoorTwoA6 : MonoBehaviour
{
    public AudioClip OpenAudio;
    public AudioClip CloseAudio;
	private bool AudioS;
    Vector3 defaultRot;
    Vector3 openRot;
    bool open;
    bool enter;
    public float smooth = 2.0f;
    public float DoorOpenAngle  = 90.0f;

    void Start()
    {
        defaultRot = transform.eulerAngles;
        openRot = new Vector3(defaultRot.x, defaultRot.y + DoorOpenAngle, defaultRot.z);
    }


    void Update()
    {
        if(enter == true)
        {   
            if (VariblesTwo.KeyA6 == true)
            {
                if(AudioS == false){GetComponent<AudioSource>().PlayOneShot(OpenAudio); AudioS = true;}
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);
            }else{
               PlayerText.PrintText = VariblesGlobalText.hospital_5; PlayerText.PrintTime = 50; PlayerText.NoBlockControll = false;
            }
        }
    }

    

    void OnTriggerEnter(Collider col) { if (col.tag == "Player") { enter = true; } }
    void OnTriggerExit(Collider col)  { if (col.tag == "Player" && VariblesTwo.KeyA6 == false) { enter = false;} }
}
/// <summary>
/// Same door logic for KeyA1kyxnya, without an opening sound.
/// </summary>
public class DoorTwoKyxnya : MonoBehaviour
{
    public AudioClip OpenAudio;
    public AudioClip CloseAudio;
	private bool AudioS;
    Vector3 defaultRot;
    Vector3 openRot;
    bool open;
    bool enter;
    public float smooth = 2.0f;
    public float DoorOpenAngle  = 90.0f;

    void Start()
    {
        defaultRot = transform.eulerAngles;
        openRot = new Vector3(defaultRot.x, defaultRot.y + DoorOpenAngle, defaultRot.z);
    }


    void Update()
    {
        if(enter == true)
        {   
            if (VariblesTwo.KeyA1kyxnya == true)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);
            }else{
               PlayerText.PrintTextV2 = VariblesGlobalText.hospital_5; PlayerText.PrintTimeV2 = 7;
            }
        }
    }

    

    void OnTriggerEnter(Collider col) { if (col.tag == "Player") { enter = true; } }
    /// <summary>
    /// enter clears on every exit, so this door turns only while the player stands in the trigger.
    /// </summary>
    void OnTriggerExit(Collider col)  { if (col.tag == "Player") { enter = false;} }
}
public class KeyTwoA1 : MonoBehaviour {
   
   GameObject MePlayer;
   
   void Start () {
       MePlayer = GameObject.FindWithTag("Player");
   }

   /// <summary>
   /// The key is taken just by hovering the mouse over it while the player is strictly less than 3
   /// units away. Deactivating the object prevents a second pickup.
   /// </summary>
   void OnMouseEnter() {
		
		    if(Vector3.Distance(MePlayer.transform.position, transform.position) < 3 ){
			PlayerText.PrintTextV2 = VariblesGlobalText.hospital_6; PlayerText.PrintTimeV2 = 7;
			VariblesTwo.KeyA1kyxnya = true;
			gameObject.SetActive(false);
			}
   }		
}
/// <summary>
/// Key taken in either of two ways: the hand within 1 unit plus ClickHandDrop, or a mouse release
/// while the player is within 3 units. Both ways show two_4, set KeyA5 and disable the object.
/// </summary>
public class KeyTwoA5 : MonoBehaviour {
   
   GameObject MePlayer,MeHand;
	
   
   void Start () {
       MePlayer = GameObject.FindWithTag("Player");
	   MeHand = GameObject.FindWithTag("MyHand");
   }

    void Update() {
           // ShowHand is set true here but is not cleared anywhere in this class.
           if(Vector3.Distance(MeHand.transform.position, transform.position) <= 1){ VariblesGlobal.ShowHand = true;
		       // The flag is cleared first, so one click is used by only one object.
		       if(VariblesGlobal.ClickHandDrop == true){VariblesGlobal.ClickHandDrop = false;
			       PlayerText.PrintText = VariblesGlobalText.two_4; PlayerText.PrintTime = 100;
			       PlayerText.NoBlockControll = false;
			       VariblesTwo.KeyA5 = true; gameObject.SetActive(false);
		       }
           }
   }

   void OnMouseUp() {
		
		    if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 3 ){
			PlayerText.PrintText = VariblesGlobalText.two_4; PlayerText.PrintTime = 100;
			PlayerText.NoBlockControll = false;
			VariblesTwo.KeyA5 = true; gameObject.SetActive(false);
			}
   }		
}
/// <summary>
/// Same pickup pattern as KeyTwoA5, setting KeyA6 and showing two_5.
/// </summary>
public class KeyTwoA6 : MonoBehaviour {
   
   GameObject MePlayer,MeHand;
	
   
   void Start () {
       MePlayer = GameObject.FindWithTag("Player");
	   MeHand = GameObject.FindWithTag("MyHand");
   }

    void Update() {
           if(Vector3.Distance(MeHand.transform.position, transform.position) <= 1){ VariblesGlobal.ShowHand = true;
		       if(VariblesGlobal.ClickHandDrop == true){VariblesGlobal.ClickHandDrop = false;
			       PlayerText.PrintText = VariblesGlobalText.two_5; PlayerText.PrintTime = 100;
			       PlayerText.NoBlockControll = false;
			       VariblesTwo.KeyA6 = true; gameObject.SetActive(false);
		       }
           }
   }

   void OnMouseUp() {
		
		    if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 3 ){
			PlayerText.PrintText = VariblesGlobalText.two_5; PlayerText.PrintTime = 100;
			PlayerText.NoBlockControll = false;
			VariblesTwo.KeyA6 = true; gameObject.SetActive(false);
			}
   }		
}
/// <summary>
/// Same pickup pattern, setting KeyExit and showing two_3.
/// </summary>
public class KeyTwoExit : MonoBehaviour {
   
   GameObject MePlayer,MeHand;
	
   
   void Start () {
       MePlayer = GameObject.FindWithTag("Player");
	   MeHand = GameObject.FindWithTag("MyHand");
   }

    void Update() {
           if(Vector3.Distance(MeHand.transform.position, transform.position) <= 1){ VariblesGlobal.ShowHand = true;
		       if(VariblesGlobal.ClickHandDrop == true){VariblesGlobal.ClickHandDrop = false;
			       PlayerText.PrintText = VariblesGlobalText.two_3; PlayerText.PrintTime = 100;
			       PlayerText.NoBlockControll = false;
			       VariblesTwo.KeyExit = true; gameObject.SetActive(false);
		       }
           }
   }

   void OnMouseUp() {
		
		    if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 3 ){
			PlayerText.PrintText = VariblesGlobalText.two_3; PlayerText.PrintTime = 100;
			PlayerText.NoBlockControll = false;
			VariblesTwo.KeyExit = true; gameObject.SetActive(false);
			}
   }		
}
/// <summary>
/// Switch that turns from red to green when pressed near the player. Once both Electrical1 and
/// Electrical2 are set, it disables CloseDoors and GirlMonster1.
/// </summary>
public class Electrical1 : MonoBehaviour {
   
   GameObject MePlayer,MeHand;
   public GameObject RED,GREEN;
   public GameObject CloseDoors,GirlMonster1;
   
   void Start () {
       MePlayer = GameObject.FindWithTag("Player");
	   MeHand = GameObject.FindWithTag("MyHand");
   }

   void Update (){
        if(Vector3.Distance(MeHand.transform.position, transform.position) <= 1){ VariblesGlobal.ShowHand = true;
		    // The click is consumed even when the player is over 3 units away; in that case the
		    // switch does not flip.
		    if(VariblesGlobal.ClickHandDrop == true){VariblesGlobal.ClickHandDrop = false;
                if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 3 ){
					RED.SetActive(false); GREEN.SetActive(true);
					VariblesTwo.Electrical1 = true;
					
				  }
				  // Checked on every consumed click regardless of the distance test, so a press
				  // here can complete the pair if Electrical1 was already set.
				  if(VariblesTwo.Electrical1 && VariblesTwo.Electrical2) { CloseDoors.SetActive(false); GirlMonster1.SetActive(false);}
			}
		}
   }

   void OnMouseUp() {
		
		    if(Vector3.Distance(MePlayer.transform.position, transform.position) <= 3 ){
			  RED.SetActive(false); GREEN.SetActive(true);
			  VariblesTwo.Electrical1 = true;
			  
			}
			// As in Update, the pair is checked even when the player is too far to flip the
			// switch.
			if(VariblesTwo.Electrical1 && VariblesTwo.Electrical2) { CloseDoors.SetActive(false); GirlMonster1.SetActive(false);}
   }		
}
