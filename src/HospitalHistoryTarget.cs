/*
 * On scene start, hides the lantern through MeSoundSteps.FonarHide and FonarIcon. About one second
 * later, it posts VariblesGlobalText.target_1 to PlayerText once.
 */
using UnityEngine;

public class HospitalHistoryTarget : MonoBehaviour
{
    public GameObject FonarIcon;
    /// <summary>
    /// Counts down from 1 second using frame time.
    /// </summary>
    private float TimerLeft = 1;
    private bool State = true;
    void Start()
    {
        MeSoundSteps.FonarHide();
        FonarIcon.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(State){
            TimerLeft -= Time.deltaTime;
            if(TimerLeft < 0){
                PlayerText.PrintTextV2 = VariblesGlobalText.target_1;
                PlayerText.PrintTimeV2 = 7;
                State = false;
            }
        }
    }
}
