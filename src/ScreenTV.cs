/*
 * Shakes ScreenTVp around its starting position each frame by a random whole-number offset on x
 * and y, then hides it once more than 10 frames have passed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenTV : MonoBehaviour {

	public GameObject ScreenTVp;
	int Timer;
	float x;
	float y;
	float z;
	float x_old;
	float y_old;
	Vector2 pos;

	void Start () {
		ScreenTVp.SetActive (true);
		 x_old = ScreenTVp.transform.position.x;
		 y_old = ScreenTVp.transform.position.y;
	}

	void Update () {
		 // Random.Range with int arguments excludes the maximum, so offsets run from -3 to 2;
		 // assigning a Vector2 to the position sets z to 0.
		 x = x_old + UnityEngine.Random.Range (-3,3);
		 y = y_old + UnityEngine.Random.Range (-3,3);
		pos = new Vector2 (x,y);
		ScreenTVp.transform.position = pos;
		Timer++;
		if (Timer > 10) {
			ScreenTVp.SetActive (false);
		}
		
	}
}
