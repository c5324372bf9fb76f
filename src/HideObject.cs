/*
 * Deactivates its game object as soon as the scene starts.
 */
using UnityEngine;

public class HideObject : MonoBehaviour 
{
	void Start ()
	{
		gameObject.SetActive (false);
	}
}
