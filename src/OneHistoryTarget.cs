/*
 * Posts VariblesGlobalText.target_3 to PlayerText's V2 fields once, after TimerLeft counts down
 * from 1 second of frame time. State then stops the countdown.
 */
using UnityEngine;

public class OneHistoryTarget : MonoBehaviour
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
                PlayerText.PrintTextV2 = VariblesGlobalText.target_3;
                PlayerText.PrintTimeV2 = 7;
                State = false;
            }
        }
    }
}
