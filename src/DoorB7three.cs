/*
 * Eases a door toward DoorOpenAngle while the player is inside its trigger and VariblessTree.Key1
 * is set, playing OpenAudio once. Without the key, it posts hospital_5 on PlayerText's V2 channel
 * for 7 seconds, renewed every frame. Leaving the trigger stops the swing wherever it is.
 */
using UnityEngine;
public class DoorB7three : MonoBehaviour
{
	public AudioClip OpenAudio;
	public AudioClip CloseAudio;
	private bool AudioS;
  private Vector3 defaultRot;
  private Vector3 openRot;
  private bool open;
  private bool enter;  
  private int StateAction;
  public float smooth = 2.0f;
  public float DoorOpenAngle = 90.0f;

  void Start () {
    defaultRot = transform.eulerAngles;
    openRot = new Vector3(defaultRot.x, defaultRot.y+DoorOpenAngle, defaultRot.z);    
  }
  void Update() {
      if (enter) {
          if (VariblessTree.Key1) {
			if (!AudioS) {
			GetComponent<AudioSource>().PlayOneShot(OpenAudio);
			AudioS = true;
			}			  
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);     
        // Raises Varibles.LarryAttack only when StateAction is 1 and the world yaw, which Unity
        // reports in 0–360, exceeds 80.
        if (transform.eulerAngles.y > 80 & StateAction == 1) {
             Varibles.LarryAttack = true;
        }            
          }else{
          PlayerText.PrintTextV2 = VariblesGlobalText.hospital_5;
          PlayerText.PrintTimeV2 = 7;                
          }
      }
  }
  void OnTriggerEnter(Collider col) {
    if (col.tag == "Player") {    
      enter = true;      
    }        
  }
  void OnTriggerExit(Collider col) {
    if (col.tag == "Player") {    
      enter = false;          
    }       
  }
}
