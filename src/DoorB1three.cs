/*
 * Swings a door DoorOpenAngle degrees round Y once the player is inside its trigger while
 * VariblessTree.Key2 is set, playing OpenAudio once. Without the key, it rewrites three_7 with 50
 * PlayerText frames each frame the player stays inside.
 */
using UnityEngine;
public class DoorB1three : MonoBehaviour
{
	public AudioClip OpenAudio;
	public AudioClip CloseAudio;
	private bool AudioS;
  private Vector3 defaultRot;
  private Vector3 openRot;
  private bool open;
  private bool enter;  
  public float smooth = 2.0f;
  public float DoorOpenAngle = 90.0f;

  void Start () {
    defaultRot = transform.eulerAngles;
    openRot = new Vector3(defaultRot.x, defaultRot.y+DoorOpenAngle, defaultRot.z);    
  }
  void Update() {
      if (enter) {
          if (VariblessTree.Key2) {
			if (!AudioS) {
			GetComponent<AudioSource>().PlayOneShot(OpenAudio);
			AudioS = true;
			}			  
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);                         
          }else{
          PlayerText.PrintText = VariblesGlobalText.three_7;
          PlayerText.PrintTime = 50;
          PlayerText.NoBlockControll = false;
          }
      }
  }
  void OnTriggerEnter(Collider col) {
    if (col.tag == "Player") {    
      enter = true;      
    }        
  }
  void OnTriggerExit(Collider col) {
    // enter is cleared only when the key is missing, so once the player has entered with Key2, the
    // door keeps opening after they leave.
    if (col.tag == "Player" & !VariblessTree.Key2) {    
      enter = false;      
    }       
  }
}
