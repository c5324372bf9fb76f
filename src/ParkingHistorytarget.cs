/*
 * Waits about one second of frame time, then hands VariblesGlobalText.target_2 to PlayerText's V2
 * fields. It clears State so the text is posted only once.
 */
using UnityEngine;

public class ParkingHistorytarget : MonoBehaviour
{
    private float TimerLeft = 1;
    private bool State = true;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(State){
            TimerLeft -= Time.deltaTime;
            if(TimerLeft < 0){
                PlayerText.PrintTextV2 = VariblesGlobalText.target_2;
                PlayerText.PrintTimeV2 = 7;
                State = false;
            }
        }
    }
}
