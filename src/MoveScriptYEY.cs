/*
 * Sways the object along x around its start position by a random step of 0.001 to 0.004 per frame,
 * reversing once the offset passes ±0.1.
 */
using UnityEngine;

public class MoveScriptYEY : MonoBehaviour {

	public Camera cam;
	private float cMove;
	private float cMoveV;
	private float cX;
	private float cY;
	private float cZ;
	private float Speed = 0.01f;

	void Start () 
	{
		cX = transform.position.x;
		cY = transform.position.y;
		cZ = transform.position.z;
		Speed = Random.Range(1, 5)*0.001f; cMoveV = Speed;
	}

	void Update () 
	{
		transform.position = new Vector3(cX+cMove, cY, cZ);
		if(cMove > 0.1){cMoveV = - Speed;}
		if(cMove < -0.1){cMoveV = Speed;}
		cMove = cMove + cMoveV;
	}
}
