/*
 * Eases a grate toward 90 degrees while VariblessTree.ElectrKey1 or ElectrKey4all is set, playing
 * OpenAudio once. It eases the grate back to its start rotation while ZombiesResetka is set.
 * Closing clears AudioS, so the open sound plays again on the next opening.
 */
using UnityEngine;
public class DoorTreshetka1 : MonoBehaviour
{
	public AudioClip OpenAudio;
	public AudioClip CloseAudio;
	private bool AudioS;
  private Vector3 defaultRot;
  private Vector3 openRot;
  private Vector3 CloseRot;
  private bool open;
  private bool enter;  
  private int StateAction; // Что будет если потянуть дверь
  private float smooth = 4f;
  private float DoorOpenAngle = 90.0f;

  void Start () {
    defaultRot = transform.eulerAngles;
    openRot = new Vector3(defaultRot.x, defaultRot.y+DoorOpenAngle, defaultRot.z);   
     CloseRot = new Vector3(defaultRot.x, defaultRot.y, defaultRot.z);    
  }
  void Update() {
      if (VariblessTree.ElectrKey1 | VariblessTree.ElectrKey4all) {
			if (!AudioS) {
			GetComponent<AudioSource>().PlayOneShot(OpenAudio);
			AudioS = true;
			}			  
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);     
        if (transform.eulerAngles.y > 80 & StateAction == 1) {
             Varibles.LarryAttack = true;
        }            
      }
      // This runs after the open block, so when both flags hold, the close Slerp is applied last
      // each frame.
      if (VariblessTree.ZombiesResetka) {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(CloseRot), Time.deltaTime * smooth); 
            AudioS = false;            
      }
  }
}
