/*
 * Opens a door the first time the player enters its trigger, with no key check. Once its yaw
 * passes 80 degrees, it stops and sets VariblessTree.ZombieLast. While ZombieLastCloseDoor is
 * true, it swings back to its start rotation and clears that flag when done. AudioS is never
 * cleared here, so the open sound plays only once.
 */
using UnityEngine;
public class DoorT1 : MonoBehaviour
{
	public AudioClip OpenAudio;
	public AudioClip CloseAudio;
	private bool AudioS;
  private Vector3 defaultRot;
  private Vector3 openRot;
  private Vector3 CloseRot;
  private bool open;
  private bool enter;  
  public float smooth = 2.0f;
  public float DoorOpenAngle = 90.0f;

  void Start () {
    defaultRot = transform.eulerAngles;
    openRot = new Vector3(defaultRot.x, defaultRot.y+DoorOpenAngle, defaultRot.z);      
     CloseRot = new Vector3(defaultRot.x, defaultRot.y, defaultRot.z); 
  }
  void Update() {
      if (enter) {
			if (!AudioS) {
			GetComponent<AudioSource>().PlayOneShot(OpenAudio);
			AudioS = true;
			}			  
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);                         
            // These checks compare world yaw in 0–360. With a start yaw of 0 and DoorOpenAngle 90,
            // opening stops just past 80 and closing finishes below 1 degree.
            if(transform.eulerAngles.y > 80) {  
                enter = false;     
                VariblessTree.ZombieLast = true;
            }    
      }
      if (VariblessTree.ZombieLastCloseDoor) {
          enter = false;
          transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(CloseRot), Time.deltaTime * smooth);           
          if (transform.eulerAngles.y < 1) {
              VariblessTree.ZombieLastCloseDoor = false;
          }
      }
  }
  void OnTriggerEnter(Collider col) {
    if (col.tag == "Player") {    
      enter = true;      
    }        
  }
}
