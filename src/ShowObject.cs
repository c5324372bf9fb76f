/*
 * Turns on its own renderer at start, replacing whatever was assigned to rend.
 */
using UnityEngine;

public class ShowObject : MonoBehaviour {
	public Renderer rend;

	void Start ()
	{
		rend = GetComponent<Renderer> ();
		rend.enabled = true;
	}
}
