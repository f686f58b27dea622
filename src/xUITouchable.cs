using UnityEngine;
using System;

/// <summary>
/// How xUIBase classifies a touch when the finger lifts.
/// </summary>
public enum TapType{
	TAP,
	LONGTAP,
	DRAG,
	MISSTAP
}

/// <summary>
/// Base of every control that xUIBase routes touches to; its BoxCollider is what the finger hits.
/// The doOn* actions let another script follow this control's touches without subclassing it.
/// </summary>
public class xUITouchable : MonoBehaviour{
	
	public bool isBarrier = false;
	public bool cancelOnDragOut = false;
	public string actionProperty = "";
	
	public BoxCollider box;
	public exSprite sprite;
	public float distance;
	public bool isHolding = false;
	
	public Action<int, Vector2> doOnTouchDown;
	public Action<int, Vector2> doOnTouchMove;
	public Action<int, Vector2> doOnTouchUp;
	
	protected virtual void Awake(){
		box = GetComponent<BoxCollider>();
		sprite = GetComponent<exSprite>();
	}
	
	protected virtual void Update(){
	}
	
	public virtual void OnTouchDown(int index, Vector2 p){
		isHolding = true;
		if(doOnTouchDown != null) doOnTouchDown(index, p);
	}
	
	public virtual void OnTouchMove(int index, Vector2 p){
		if(doOnTouchMove != null) doOnTouchMove(index, p);
	}
	
	public virtual void OnTouchUp(int index, Vector2 p, TapType tap){
		isHolding = false;
		if(doOnTouchUp != null) doOnTouchUp(index, p);
	}
	
	public virtual void OnTap(int index, Vector2 p){
	}
	
	public virtual void OnHolding(ChargedInfo cInfo, int state, float chargeTime){
	}
}
