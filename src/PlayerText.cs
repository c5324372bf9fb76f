/*
 * Shows timed messages that other scripts post through static fields on three channels. The main
 * channel (PrintText/PrintTime) and V2 share pText and BackGround, while V3 uses objects found by
 * tag in Start. Update latches a flag whenever a channel's time is positive, then runs that
 * channel's show method. The show method counts down and displays the text, and on expiry clears
 * and hides it once before dropping the flag.
 */
using UnityEngine;
using UnityEngine.UI;  
using UnityEngine.SceneManagement;  


public class PlayerText: MonoBehaviour {  
	[SerializeField]  
	public GameObject pText;   
	public GameObject BackGround;
	public GameObject Control0;
	public GameObject Control1;
 
	public static string PrintText;  
	public static string PrintTextV2;   
	public static string PrintTextV3;
	public static float PrintTime = 0;   
	public static float PrintTimeV2 = 0;   
	public static float PrintTimeV3 = 0;   
    private bool State;
    private bool StateV2;
    private bool StateV3;
    /// <summary>
    /// Callers set this false to show a message without freezing movement; ShowText sets it back to
    /// true when the message ends.
    /// </summary>
    public static bool NoBlockControll = true;
    public static GameObject ImageTextV3;
    public static GameObject TextV3;

    void Start() {
        pText.GetComponent<Text>().text = "";
        BackGround.gameObject.SetActive(false);
        pText.gameObject.SetActive(false);
        // Both tagged objects must be active in the scene at Start, since FindWithTag finds only
        // active objects and they are deactivated right after.
        ImageTextV3 = GameObject.FindWithTag("ImageTextV3");
        TextV3 =  GameObject.FindWithTag("TextV3");
        ImageTextV3.SetActive(false);
        TextV3.SetActive(false);
    }
    void Update() {
        if (PrintTime > 0) {
            State = true;
        }
        if (PrintTimeV2 > 0) {
            StateV2 = true;
        }
        if (PrintTimeV3 > 0) {
            StateV3 = true;
        }
        // The main channel runs last, so when it and V2 are both active, its text and background
        // state are what remain this frame.
        if (StateV3) {
            ShowTextV3();
        }        
        if (StateV2) {
            ShowTextV2();
        }
        if (State) {
            ShowText();
        }        
    }
    void ShowTextV3() {
        PrintTimeV3 -= Time.deltaTime;
        if (PrintTimeV3<=0) {
            TextV3.GetComponent<Text>().text = "";           
             ImageTextV3.gameObject.SetActive(false);   
            StateV3 = false;
            TextV3.gameObject.SetActive(false);             
        }else{
            TextV3.gameObject.SetActive(true); 
           TextV3.GetComponent<Text>().text = PrintTextV3;
             ImageTextV3.gameObject.SetActive(true);   
        }            
    }
    void ShowTextV2() {
        PrintTimeV2 -= Time.deltaTime;
        if (PrintTimeV2<=0) {
        pText.GetComponent<Text>().text = "";   
        BackGround.gameObject.SetActive(false);
        StateV2 = false;
        pText.gameObject.SetActive(false);  
        }else{
             pText.gameObject.SetActive(true);  
             pText.GetComponent<Text>().text = PrintTextV2;   
         BackGround.gameObject.SetActive(true);            
        }            
    }       
    /// <summary>  
    /// show text  
    /// </summary>  
    void ShowText()
    {
        if (PrintTime > 0)
        {
            // PrintTime drops by one per frame rather than by Time.deltaTime. The 40 or 50 that
            // callers pass are frame counts, while V2 and V3 times are seconds.
            PrintTime--;
            pText.GetComponent<Text>().text = PrintText;      
            BackGround.gameObject.SetActive(true);
            pText.gameObject.SetActive(true);  
            if (NoBlockControll) {
                
                VariblesGlobal.MoveOff = false;
                Control0.SetActive(false);
                Control1.SetActive(false);
            }
        }else {           
            // Runs once after expiry: movement is re-enabled, the control widgets return only if
            // VariblesGlobal.ControllOff is set, and the latch clears.
            VariblesGlobal.MoveOff = true;
            pText.GetComponent<Text>().text = ""; 
            BackGround.gameObject.SetActive(false);
            pText.gameObject.SetActive(false);     
                if (VariblesGlobal.ControllOff) {    
                        Control0.SetActive(true);
                        Control1.SetActive(true);
                }                 
        NoBlockControll = true;
        State = false;      
        }                
    }
}
