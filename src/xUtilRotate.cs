// simple script to rotate an object along an axis at a fixed speed
// useful for debugging and various UI effects.
using UnityEngine;

public class xUtilRotate : MonoBehaviour {
	
	public float rotXSpeed;
	public float rotYSpeed;
	public float rotZSpeed;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		float dt = Time.deltaTime;
		
		// pay attention to ABSOLUTE ROTATION vs LOCAL ROTATION !
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x + rotXSpeed * dt,
		                                         transform.localEulerAngles.y + rotYSpeed * dt,
		                                         transform.localEulerAngles.z + rotZSpeed * dt);

	}
}
