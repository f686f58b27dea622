/*
 * Turns the object about its local z axis at a speed that eases toward a random target between
 * BotSpeed and TopSpeed, drawing a new target every three seconds while isRunning is set.
 */
using UnityEngine;

public class WindmillAnimate : MonoBehaviour {
	
	public float TopSpeed = 10f;
	public float BotSpeed = 3f;
	float curSpeed;
	public float accel = 0.5f;
	public float resetSpeed = 3f;
	float randSpeed = 5f;
	Vector3 eAng = Vector3.zero;
	public bool isRunning = true;
	
	int dir = 1;
	
	void Awake() {
		curSpeed = 0f;
		randSpeed = Random.Range(BotSpeed, TopSpeed);
	}

	// Update is called once per frame
	void Update () {
		if(!isRunning) {
			return;
		}
		
		float dt = Time.deltaTime;
		
		resetSpeed -= dt;
		if(resetSpeed <= 0f) {
			resetSpeed = 3f;
			randSpeed = Random.Range(BotSpeed, TopSpeed);
			// dir picks the ramp toward the new target, and it drops to 0 once the target is
			// reached or passed, which holds the speed until the next draw.
			dir = (curSpeed < randSpeed) ? 1 : -1;
		}
		
		if(dir == 1) {
			if(curSpeed < randSpeed) {
				curSpeed += accel;
			}
			else {
				dir = 0;
			}
		}
		else if(dir == -1) {
			if(curSpeed > randSpeed) {
				curSpeed -= accel;
			}
			else {
				dir = 0;
			}
		}
		
		float rotAdd = (-curSpeed)*dt;
		
		eAng.z += rotAdd;
		if(eAng.z > 360f) { eAng.z -= 360f; }
		if(eAng.z <-360f) { eAng.z += 360f; }
		
		transform.localEulerAngles = eAng;
	}
}
