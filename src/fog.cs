/*
 * Flickers scene fog by frame count: on at frame 50, off at 60, on at 70, off at 80, repeating
 * every 351 frames.
 */
using UnityEngine;

public class fog : MonoBehaviour {

	private int TimerT;

	void Start () 
	{
		RenderSettings.fog = false;
	}

	void Update() 
	{	
		if(TimerT == 50){
			RenderSettings.fog = true;
		}
		if(TimerT == 60){
			RenderSettings.fog = false;
		}
		if(TimerT == 70){
			RenderSettings.fog = true;
		}
		if(TimerT == 80){
			RenderSettings.fog = false;
		}
		TimerT = TimerT + 1;
		if(TimerT > 350){
			TimerT = 0;
		}
	}
}
