/*
 * Shows the icon only while VariblesGlobal.SpeedBoost is positive, restoring its start position
 * each frame.
 */
using UnityEngine;

public class SodaIconScript : MonoBehaviour 
{
	private float StartX;
	private float StartY;
	private float StartZ;


	private int Timer;

	void Start () 
	{
		StartX = gameObject.transform.position.x;
		StartY = gameObject.transform.position.y;
		StartZ = gameObject.transform.position.z;
	}

	void  Update()
	{
		if (VariblesGlobal.SpeedBoost > 0) {
			this.transform.position = new Vector3 (StartX, StartY, StartZ);
		} else {
			// Hides it at y = -1000; moving rather than deactivating keeps Update running to bring
			// it back.
			this.transform.position = new Vector3 (StartX, -1000, StartZ);
		}
	}
}
