using UnityEngine;

/// <summary>
/// Base for touch-driven objects. Converts a single touch or the left mouse button into deltaTouch,
/// a flick speed in pixels per second after release. Subclasses override the do* handlers.
/// </summary>
public class xTouchable : MonoBehaviour {
	
	protected Vector2 position;
	protected Vector2 startTouch;
	protected Vector2 endTouch;
	protected float flickTime;
	protected float tapTime;
	protected float tapStart;
	protected float totalMouseDrag;
	// amount of drag on the surface of the screen
	protected bool tapFlg;
	// if i am still touching and there a valid input has started.
	
	protected Vector2 deltaTouch = Vector2.zero;
	public float FlickDecrease = 5f;
	public float FlickTolerance = 50f;
	
	Vector2 lastDragPosition;
	float lastMovX;
	float lastMovY;
	
	private bool touchNeedsReset;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	protected virtual void Update () {
		float dt = Time.deltaTime;
		
		if(Application.platform == RuntimePlatform.IPhonePlayer ||
		   Application.platform == RuntimePlatform.Android) {
			
			// Two or more fingers only mark the touch for reset; the next move restarts it from
			// scratch.
			if(Input.touchCount == 1) {
				Touch t = Input.GetTouch(0);
				doTouchSelect(t.position,t.phase);
			}
			else if(Input.touchCount > 1) {
				Touch t = Input.GetTouch(0);
				Touch t2 = Input.GetTouch(1);
				doMultiFinger(t.position,t.phase,t2.position,t2.phase);
			}
		}
		else {
			
			// Mouse press is treated as Began on the down frame and Moved while held, matching the
			// touch phases.
			bool down = Input.GetMouseButtonDown(0);

			if(Input.GetMouseButtonUp(0)) {
				Vector2 t = Input.mousePosition;
				doTouchSelect(t, TouchPhase.Ended);
			}
			else if(Input.GetMouseButton(0)) {
				Vector2 t = Input.mousePosition;
				doTouchSelect(t, (down ? TouchPhase.Began : TouchPhase.Moved));
			}
		}
		
		// Timers run only while touching; after release the flick speed decays each frame.
		if(tapFlg) {
			flickTime += dt;
			tapTime += dt;
		}
		else {
			flickSpeedDecrease();
		}
	}
	
	// flick speed decrease if no touch is made on the controls
	void flickSpeedDecrease() {
		if(deltaTouch.x != 0f || deltaTouch.y != 0f) {
			// Each axis drops by FlickDecrease per frame until it falls under FlickTolerance, then
			// snaps to 0. Example: 120 with defaults goes 115, 110 … 50, 45, then 0.
			if(Mathf.Abs(deltaTouch.x) < FlickTolerance) {
				deltaTouch.x = 0f;
			}
			else if(deltaTouch.x < 0f) {
				deltaTouch.x += FlickDecrease;
			}
			else {
				deltaTouch.x -= FlickDecrease;
			}
			
			if(Mathf.Abs(deltaTouch.y) < FlickTolerance) {
				deltaTouch.y = 0f;
			}
			else if(deltaTouch.y < 0f) {
				deltaTouch.y += FlickDecrease;
			}
			else {
				deltaTouch.y -= FlickDecrease;
			}
		}
	}
	
	protected virtual void doTouchSelect(Vector2 touch, TouchPhase phase) {
		switch(phase) {
			case TouchPhase.Began:
				doStartTouch(touch);
				break;
			case TouchPhase.Moved:
				doMovedTouch(touch);
				break;
			case TouchPhase.Ended:
				doEndTouch(touch);
				break;
			case TouchPhase.Canceled:
				doCancelTouch(touch);
				break;
		}
	}
	
	// DO START TOUCH
	// reset all flick values. start tapping flag.
	protected virtual void doStartTouch(Vector2 touch) {
		touchNeedsReset = false;
		
		flickTime = 0f;
		tapTime = 0f;
		startTouch = touch;
		lastDragPosition = touch;
		position = touch;
		tapFlg = true;
		tapStart = Time.time;
		totalMouseDrag = 0f;
		lastMovX = 0f;
		lastMovY = 0f;
		
		deltaTouch.x = deltaTouch.y = 0f;
	}
	
	// DO MOVED TOUCH
	// will check if the user dragged the pointer beyond a small threshold
	// to prevent a twitchy drag to be considered as a flick action, while still flicking.
	protected virtual void doMovedTouch(Vector2 touch) {
		if(!tapFlg || touchNeedsReset) {
			// the current touch has to be reset before any more events are handled.
			doStartTouch(touch);
			return;
		}
		
		float totalX;		
		float totalY;

		Vector3 netDrag = touch - lastDragPosition;
		totalMouseDrag += netDrag.magnitude;
		lastDragPosition = touch;
		
		// ignore first squiggly movements
		if(totalMouseDrag > 2 && Time.time-tapStart>0.02f) {
			totalX = netDrag.x;
			totalY = netDrag.y;
			
			// see if it's a zigzag back and forth touch
			if((totalX > 0f && lastMovX < 0f) ||
			   (totalX < 0f && lastMovX > 0f) ||
			   (totalY > 0f && lastMovY < 0f) ||
			   (totalY < 0f && lastMovY > 0f) ||
			   (totalX == 0f && totalY == 0f) ) {
				startTouch.x = touch.x;
				startTouch.y = touch.y;
				
				flickTime = 0f;
			}
			lastMovX = totalX;
			lastMovY = totalY;
			
			deltaTouch.x = netDrag.x;
			deltaTouch.y = netDrag.y;
		}
		else {
			// prevent twitchy motion
			deltaTouch.x = deltaTouch.y = 0f;
		}
		
		position = touch;
	}
	
	// DO END TOUCH
	// register the final drag into the deltaTouch motion. subtract start from end
	// if the drag distance is beyond the threshold, and reset tapping flag.
	protected virtual void doEndTouch(Vector2 touch) {
		if(!tapFlg) {
			return;
		}
		// The same threshold as for moves; a short tap leaves no flick.
		if(totalMouseDrag > 2 && Time.time-tapStart>0.02f) {
			endTouch.x = touch.x;
			endTouch.y = touch.y;

			if(startTouch.x < endTouch.x) {
				deltaTouch.x = endTouch.x - startTouch.x;
			}
			else if(startTouch.x > endTouch.x) {
				deltaTouch.x = -(startTouch.x - endTouch.x);
			}
			if(startTouch.y < endTouch.y) {
				deltaTouch.y = endTouch.y - startTouch.y;
			}
			else if(startTouch.y > endTouch.y) {
				deltaTouch.y = -(startTouch.y - endTouch.y);
			}

			// Distance of the last stroke divided by its time. Example: 300 pixels in 0.5 s gives
			// 600.
			deltaTouch.x /= flickTime;
			deltaTouch.y /= flickTime;
		}
		else {
			deltaTouch.x = deltaTouch.y = 0f;
		}
		
		tapFlg = false;
		position = touch;
	}
	
	// DO CANCEL TOUCH
	// this is for allowing other stuff to take priority, like rotating camera and so on.
	protected virtual void doCancelTouch(Vector2 touch) {
		if(!tapFlg) {
			return;
		}
		Debug.Log("doCancelTouch??");
		tapFlg = false;
	}
	
	protected virtual void doMultiFinger(Vector2 touch1, TouchPhase phase1, Vector2 touch2, TouchPhase phase2) {
		// Handled by the next single-finger move, which starts a new touch instead of extending
		// the old one.
		touchNeedsReset = true;
	}
}
