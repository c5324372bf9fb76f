/*
 * Holds on-screen button handlers that bump or set shared counters and flags: defence clicks, left
 * and right picks, the flashlight toggle, and the hand-drop request that ButTmain consumes.
 * PickLeftAxe sets PickLeft to 1000 and starts a one-second timer, after which Update resets
 * PickLeft to 0.
 */
using UnityEngine;

public class DefenceUIThree : MonoBehaviour
{
    private float TimerAxe = 1f;
    private AudioSource Audio;
    private bool AxeClick;



    // Update is called once per frame
    void Update()
    {
        if (AxeClick) {
            // The timer is checked before it is decremented, so the reset lands on the first frame
            // after a full second has passed.
            if (TimerAxe <= 0)
            {
                VariblesParking.PickLeft = 0;
                AxeClick = false;
            }
            TimerAxe -= Time.deltaTime;
        }

        
    }

    void Start()
    {
        Audio = GetComponent<AudioSource>();
        Audio.volume = 1f;
    }

    public void DevenceARA()
    {
        Varibles.ClickDefence++;
    }

    public void PickLeft()
    {
        VariblesParking.PickLeft++;
    }
    public void PickLeftAxe()
    {
        AxeClick = true;
        TimerAxe = 1f;
        VariblesParking.PickLeft = 1000;
    }

    public void PickRight()
    {
        VariblesParking.PickRight++;
    }
    public void FonarClick()
    {
        if (MeSoundSteps.FonarStatus)
        {
            MeSoundSteps.FonarHide();
        }
        else
        {
            MeSoundSteps.FonarShow();
        }
    }
    public void ClickHandDrop() {
        VariblesGlobal.ClickHandDrop = true;
    }
}
