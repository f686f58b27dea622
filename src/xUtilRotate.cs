// simple script to rotate an object along an axis at a fixed speed
// useful for debugging and various UI effects.
using UnityEngine;

public class xUtilRotate : MonoBehaviour {
	
	public float rotXSpeed;
	public float rotYSpeed;
	public float rotZSpeed;
	// Kept here, since the engine reads x back within -90 to 90 and a turn through it would stall.
	Vector3 eAng;
	
	// Use this for initialization
	void Start () {
		eAng = transform.localEulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		
		float dt = Time.deltaTime;
		
		// pay attention to ABSOLUTE ROTATION vs LOCAL ROTATION !
		eAng += new Vector3(rotXSpeed * dt, rotYSpeed * dt, rotZSpeed * dt);
		transform.localEulerAngles = eAng;

	}
}
