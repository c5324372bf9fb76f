using UnityEngine;

public class SodaIconScript : MonoBehaviour 
{
	private float MyHandX;
	private float MyHandY;
	private float MyHandZ;


	private int Timer;

	void Start () 
	{
		MyHandX = gameObject.transform.position.x;
		MyHandY = gameObject.transform.position.y;
		MyHandZ = gameObject.transform.position.z;
	}

	void  Update()
	{
		if (VariblesGlobal.SpeedBoost > 0) {
			this.transform.position = new Vector3 (MyHandX, MyHandY, MyHandZ);
		} else {
			// Hidden by moving far below rather than deactivating, so this Update keeps running
			// and can bring it back.
			this.transform.position = new Vector3 (MyHandX, -1000, MyHandZ);
		}
	}
}
