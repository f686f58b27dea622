/*
 * Receives events from the static Gesture dispatcher once EnableDrag subscribes, and turns each
 * finger into calls on the xUITouchable stored in that finger's slot. Touch down raycasts from
 * guicamera, keeps the nearest hit in touches[index] and, when that hit is neither a barrier nor a
 * scroller, also passes the touch to an xUIScroll directly beneath it. Drag events move the touch.
 * Touch up classifies the gesture from the time held and the path length, then empties the slot.
 * Subclasses also get an aspect-margin helper and a shutter fade.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Routes touches to the topmost xUITouchable under each finger; one active instance is reachable
/// through inst, which OnDestroy clears along with the gesture handlers.
/// </summary>
public class xUIBase : MonoBehaviour{

	/// <summary>
	/// A constant may refer to one declared after it, so this is 1 &lt;&lt; 8 = 256, the mask bit
	/// for layer 8.
	/// </summary>
	public const int MASK_GUIOBJ = 1 << LAYER_GUIOBJ;
	public const int LAYER_GUIOBJ = 8;
	
	
	/// <summary>
	/// Awake assigns this, so it points at whichever instance awoke last.
	/// </summary>
	public static xUIBase inst;	
	public Camera guicamera;
	public Camera cam3d;
	
	public bool isDragging;
	public bool isDraggable;
	public bool isDragOn = false;
	public bool isZoomOn = false;
	
	/// <summary>
	/// One slot per finger index, ten in all. Every GUI handler ignores indices outside 0..9.
	/// </summary>
	protected xUITouchable[] touches;
	/// <summary>
	/// A single field, not one per finger. It is set on touch down and cleared on touch up or
	/// drag-out.
	/// </summary>
	protected xUIScroll underScroller;	
	private float tapStart;
	private Vector2 tapStartPos;	
	private Vector2 lastTouchPos;
	/// <summary>
	/// Summed path length in screen pixels since the last touch down. OnTouch grows it, OnTouchDown
	/// resets it, and OnTouchUp compares it with 10.
	/// </summary>
	private float dragDistance;
	protected float felap;
	protected float dt;
	protected bool didCharge = false;
	protected float chargeStartTime;
	protected bool isPinching = false;
	private int fingersDown;
	
	//shutter関連
	public GameObject[] shutters;
	public exSprite[] shutter_m;
	public Color shuttercol = new Color(0,0,0,1);
	protected float SHUTTER_T = 0.3f;
	protected float load_level_t = 0;
	
	
	
	/// <summary>
	/// Only shutter_m[1] and [2] are filled, and only when at least three shutters are assigned.
	/// TweenShutters reads just those two.
	/// </summary>
	protected virtual void Awake(){
		inst = this;
		touches = new xUITouchable[10];
		felap=0f;		
		fingersDown = 0;
		load_level_t=0f;
		shutter_m = new exSprite[3];
		if( shutters!=null && shutters.Length>=3 ) for(int i=1;i<3;i++) shutter_m[i] = shutters[i].GetComponent<exSprite>();
	}
	
	protected virtual void Update(){	
		dt = Time.deltaTime;
		felap += dt;
	}
	
	
	
	void OnDestroy(){
		inst = null;
		DisableDrag();
	}
	
	/// <summary>
	/// Until this runs, no gesture reaches any touchable. OnDestroy calls DisableDrag, which
	/// removes the same handlers.
	/// </summary>
	public virtual void EnableDrag(){
		isDraggable = true;
		Gesture.onDraggingStartE += this.OnDraggingStart;
		Gesture.onDraggingE += this.OnDragging;
		Gesture.onDraggingEndE += this.OnDraggingEnd;

		Gesture.onTouchDownE += this.OnTouchDown;
		Gesture.onTouchUpE += this.OnTouchUp;
		Gesture.onTouchE += this.OnTouch;		
		Gesture.onChargeStartE += this.OnChargeStart;
		Gesture.onChargingE += this.OnCharging;
		Gesture.onChargeEndE += this.OnChargeEnd;
		Gesture.onPinchE += this.OnPinch;
	}
	
	protected virtual void DisableDrag(){
		isDraggable = false;
		Gesture.onDraggingStartE -= this.OnDraggingStart;
		Gesture.onDraggingE -= this.OnDragging;
		Gesture.onDraggingEndE -= this.OnDraggingEnd;

		Gesture.onTouchDownE -= this.OnTouchDown;
		Gesture.onTouchUpE -= this.OnTouchUp;
		Gesture.onTouchE -= this.OnTouch;		
		Gesture.onChargeStartE -= this.OnChargeStart;
		Gesture.onChargingE -= this.OnCharging;
		Gesture.onChargeEndE -= this.OnChargeEnd;
		Gesture.onPinchE -= this.OnPinch;
	}
	
	/// <summary>
	/// Charge events reach the held control as states 0 (start), 1 (charging) and 2 (end), with
	/// time measured from chargeStartTime. States 1 and 2 are skipped while a drag is under way.
	/// </summary>
	public void OnChargeStart(ChargedInfo cInfo){
		didCharge = true;
		ChargingGUI(cInfo, 0, 0, 0);
		chargeStartTime = Time.time;
	}
	public void OnCharging(ChargedInfo cInfo){
		if(!isDragging)	ChargingGUI(cInfo, 1, Time.time - chargeStartTime, dragDistance);
	}		
	public void OnChargeEnd(ChargedInfo cInfo){
		didCharge = false;
		if(!isDragging) ChargingGUI(cInfo, 2, Time.time - chargeStartTime, dragDistance);
	}
	
	/// <summary>
	/// Adds each step between reports. For example, (0,0) to (6,0) to (6,8) adds 6 + 8 = 14, which
	/// is over 10, so touch up reports DRAG.
	/// </summary>
	public void OnTouch(Vector2 pos){
		dragDistance += Vector2.Distance(lastTouchPos, pos);
		lastTouchPos = pos;
	}
	
	/// <summary>
	/// The checks are ordered: a path over 10 px wins, then a hold of 0.3 s or more, then a release
	/// under 0.01 s. A 0.5 s hold that moved 4 px is a LONGTAP. With timeScale at 0, Time.time
	/// stands still, so every release would measure 0 s; the timeScale test keeps those from
	/// becoming MISSTAP.
	/// </summary>
	public void OnTouchUp(int index, Vector2 pos){					
		TapType tap = TapType.TAP;
		
		if(dragDistance > 10 )tap = TapType.DRAG;
		
		//LONGTAP　
		else if( (Time.time - tapStart) >= 0.3f ) tap = TapType.LONGTAP;
		
		//早すぎるタップは誤爆と見做す
		else if( Time.timeScale > 0 && (Time.time - tapStart) < 0.01f ) tap=TapType.MISSTAP;
		
		TouchUpGUI(index, pos, tap);
	}
	
	/// <summary>
	/// These fields are shared, so a second finger going down resets the path length and start time
	/// of the first.
	/// </summary>
	public void OnTouchDown(int index, Vector2 pos){	
		Ray guiray = guicamera.ScreenPointToRay(pos);
		TouchDownGUI(guiray, index, pos);
		tapStart = Time.time; 
		tapStartPos = pos;
		lastTouchPos = pos;
		didCharge = false;
		dragDistance = 0;
		fingersDown++;
		isDragging = false;
	}
		
	protected virtual void OnPinch(PinchInfo PI){
		isPinching = true;
	}
	
	protected virtual void ChargingGUI(ChargedInfo cInfo, int state, float chargeTime, float dragdist){
		int index = cInfo.index;
		if(touches.Length > index && index >= 0 && touches[index] != null){
			touches[index].OnHolding(cInfo, state, chargeTime);
		}
	}
	
	/// <summary>
	/// buttons[0] is the nearest hit. The "as" cast leaves underScroller null when the
	/// second-nearest hit is not an xUIScroll. Returns true only when a control took the touch.
	/// </summary>
	protected virtual bool TouchDownGUI(Ray guiray, int index, Vector2 pos){
		List<xUITouchable> buttons = getButtonForScreenPositions(guiray);
		isPinching = false;
		bool found = false;
		if(touches.Length > index && index >= 0 && buttons.Count > 0){
			touches[index] = buttons[0];
			touches[index].OnTouchDown(index, pos);			
			found = true;
			xUIScroll scroll = touches[index] as xUIScroll;
			if(buttons.Count > 1 && !touches[index].isBarrier && scroll == null){
				underScroller = buttons[1] as xUIScroll;
				if(underScroller != null){
					underScroller.OnTouchDown(index, pos);
				}
			}
			return found;
		}
		return found;
	}
	
	/// <summary>
	/// Only TAP also gets OnTap; DRAG, LONGTAP and MISSTAP get OnTouchUp alone. fingersDown drops
	/// even when the slot was empty.
	/// </summary>
	protected virtual bool TouchUpGUI(int index, Vector2 pos, TapType tap){
		bool found = false;
		if(touches.Length > index && index >= 0 && touches[index] != null){
			
			touches[index].OnTouchUp(index, pos, tap);
			if(tap == TapType.TAP) touches[index].OnTap(index, pos);
			touches[index] = null;
					
			found = true;
			
			if(underScroller != null){
				underScroller.OnTouchUp(index, pos, tap);
				underScroller = null;
			}	
		}		
		fingersDown--;		
		return found;
	}
	
	/// <summary>
	/// The drag-out test compares only the x of the ray origin with the collider bounds, so leaving
	/// the box vertically cancels nothing.
	/// </summary>
	protected virtual bool TouchMoveGUI(int index, Vector2 pos){
		bool found = false;
		if(touches.Length > index && index >= 0 && touches[index] != null){
			if(touches[index].cancelOnDragOut){
				Ray guiray = guicamera.ScreenPointToRay(pos);
				if(guiray.origin.x < touches[index].box.bounds.min.x || guiray.origin.x > touches[index].box.bounds.max.x){
					// Dropping the slot means the control receives no touch up for this finger; a
					// scroller under it is released.
					touches[index] = null;
					if(underScroller != null){
						underScroller.OnTouchUp(index, pos, TapType.DRAG);
						underScroller = null;
					}
					return found;
				}
			}
			touches[index].OnTouchMove(index, pos);
			found = true;
			// The scroller follows the same moves. If it leaves its own x range, it is dropped
			// without an OnTouchUp, while the control above keeps the touch.
			if(underScroller != null){
				underScroller.OnTouchMove(index, pos);
				if(underScroller.cancelOnDragOut){
					Ray guiray = guicamera.ScreenPointToRay(pos);					
					if(guiray.origin.x < underScroller.box.bounds.min.x || guiray.origin.x > underScroller.box.bounds.max.x){						
						underScroller = null;
						return found;
					}
				}
			}
		}
		return found;
	}
	
	protected virtual void OnDraggingStart(DragInfo dragInfo){
		
		isDragging = true;
	}
	
	/// <summary>
	/// Moves reach touchables only between OnDraggingStart and OnDraggingEnd.
	/// </summary>
	protected virtual void OnDragging(DragInfo dragInfo){
		if(isDragging){
			TouchMoveGUI(dragInfo.index, dragInfo.pos);
		}
	}
	
	protected virtual void OnDraggingEnd(DragInfo dragInfo){
		isDragging = false;
	}
	
	/// <summary>
	/// Every enabled xUITouchable on a hit collider is kept, with its hit distance written into it,
	/// then sorted nearest first. For example, distances 5 and 2 come out as 2, 5. The comparator
	/// maps each difference to the sign of it.
	/// </summary>
	public static List<xUITouchable> getButtonForScreenPositions(Ray ray){
		List<xUITouchable> outs = new List<xUITouchable>();
		RaycastHit[] hits = Physics.RaycastAll(ray);
		if(hits.Length > 0){
			for(int i=0;i<hits.Length;i++){
				xUITouchable touchable = hits[i].collider.gameObject.GetComponent<xUITouchable>();
				if(touchable != null && touchable.enabled){
					touchable.distance = hits[i].distance;
					outs.Add(touchable);
				}
			}
			
			outs.Sort( (x, y) => (int)Mathf.Sign(x.distance - y.distance) );
		}
		return outs;
	}

	/// <summary>
	/// Returns 1 with side margins when the screen is wider than the target, 2 with top and bottom
	/// margins when it is narrower, and 0 on an exact match. For example, 2000x1000 at 1.5 gives
	/// adjW 1500, a margin of 250 per side, and returns 1. 1000x1000 at 1.5 gives adjH 666.7, a
	/// margin of 166.7, and returns 2.
	/// </summary>
	protected virtual int GetCenterOnAspect(float w, float h, float targetAspect, out float marginSize){
		float inaspect = w/h;
		marginSize = 0;
		if(inaspect > targetAspect){
			float adjW = h * targetAspect;
			float margin = (w-adjW)*0.5f;
			
			marginSize = margin;
			return 1;
		}
		else if(inaspect < targetAspect){
			float adjH = w / targetAspect;
			float margin = (h-adjH)*0.5f;
			
			marginSize = margin;
			return 2;
		}
		return 0;
	}
	
	/// <summary>
	/// _v is elapsed time over a span of tim. Opening fades alpha from 1 to 0 and closing from 0 to
	/// 1. With _v 0.15 and tim 0.3, alpha is 0.5 either way.
	/// </summary>
	protected void TweenShutters(float _v, bool isOpen, float marg, float tim){
		
		if(isOpen){
			shuttercol.a = TweenFunc.linear(1,0,Mathf.Clamp01(_v/tim));
			for(int i=1;i<3;i++) {
				shutter_m[i].color = shuttercol;
				shutter_m[i].Commit();
			}
		}
		else{
			shuttercol.a = TweenFunc.linear(0,1,Mathf.Clamp01(_v/tim));
			for(int i=1;i<3;i++) {
				shutter_m[i].color = shuttercol;
				shutter_m[i].Commit();
			}
		}
	}

}
