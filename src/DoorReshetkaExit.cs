/*
 * Opens an exit grate once the player reaches its trigger while VariblessTree.GrannyForMe is set,
 * easing it DoorOpenAngle degrees round Y and playing OpenAudio once. Otherwise it shows three_3
 * for 50 PlayerText frames, renewed each frame the player stays inside.
 */
using UnityEngine;
public class DoorReshetkaExit : MonoBehaviour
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
          if (VariblessTree.GrannyForMe) {
			if (!AudioS) {
			GetComponent<AudioSource>().PlayOneShot(OpenAudio);
			AudioS = true;
			}			  
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(openRot), Time.deltaTime * smooth);                         
          }else{
           PlayerText.PrintText = VariblesGlobalText.three_3;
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
    // enter is kept once GrannyForMe is set, so the grate finishes opening even after the player
    // walks out.
    if (col.tag == "Player" & !VariblessTree.GrannyForMe) {    
      enter = false;      
    }       
  }
}
