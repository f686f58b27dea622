/*
 * Drives a draggable puck along a fixed track and maps its offset to a float between MinValue and
 * MaxValue, stretching the "col" sprite to match and optionally showing the integer value and a
 * limit marker. Init hooks the puck's touch-down, move and up delegates. Each move adds the touch
 * delta to an unclamped slide offset and clamps it into [0, MaxW] for display, and SetValue turns
 * that displayed offset into value and fires OnSliderChanged. A positive Limit caps the value by
 * snapping the puck back to the limit position. Release copies the clamped offset back and fires
 * OnSliderUp.
 */
using UnityEngine;
using System;

public class xUISlider : MonoBehaviour {
	
	public float MaxValue;
	public float MinValue;
	public float value = 1f;
	public float ValueT;
	
	protected exSpriteBorder col;
	protected exSpriteBorder waku;
	
	private exSprite LimitLine = null;
	public xUITouchable puck;
	public bool isVertical = false;
	
	public shadowText tnum;
	protected bool didAwake = false;
	
	protected float MaxW = 1f;
	protected float INC = 1f;
	private float PuckMinX;
	private float PuckMaxX;
	private float PuckX;
	private float PuckY;
	private float PuckZ = -10f;
	private float PuckSlideX; // 実際のパック位置
	private float PuckShowX; // 表示用のパック位置
	public float Limit; // 現在の数値で上限を決めます
	private Vector2 PuckDownV;
	public Action<float> OnSliderChanged;
	public Action<float> OnSliderUp;
	
	bool isPuckDown = false;
	
	public xUISlider(){
	}
		
	/// <summary>
	/// Skips setup if Init already ran DoAwake, so an earlier explicit Init is not overwritten with
	/// MaxValue.
	/// </summary>
	void Awake(){
		if(!didAwake){
			DoAwake();
			Init(MaxValue);
		}
	}
			
	protected void DoAwake(){
		didAwake = true;
		
		col = transform.Find("col").GetComponent<exSpriteBorder>();
		waku = transform.Find("waku").GetComponent<exSpriteBorder>();
		// Track length is the col sprite's width at startup, read before SetValue first resizes
		// col; every offset-to-value conversion divides by it.
		MaxW = col.width;
		
		if(transform.Find("tnum")){
			tnum = transform.Find("tnum").GetComponent<shadowText>();
		}
		
		if(transform.Find("lim")){
			LimitLine = transform.Find("lim").GetComponent<exSprite>();
			LimitLine.gameObject.SetActive(false);
		}
	}
					
	public virtual void Init(float mv){
		MaxValue = mv;
		ValueT = MaxValue - MinValue;
		value = 0;
		if(!didAwake){
			DoAwake();
		}
		
		// The puck's current local position becomes the zero end of the track, so Init expects the
		// puck to be at its starting spot.
		PuckX = puck.transform.localPosition.x;
		PuckY = puck.transform.localPosition.y;
		PuckZ = puck.transform.localPosition.z;
		
		if(isVertical){
			PuckMinX = puck.transform.localPosition.x;
			PuckMaxX = PuckMinX + MaxW;
		}else{
			PuckMinX = puck.transform.localPosition.x;
			PuckMaxX = PuckMinX + MaxW;
		}

		// Handlers are assigned rather than added, so repeated Init calls replace them instead of
		// stacking.
		puck.doOnTouchDown = (int x,Vector2 pos)=>{OnPuckDown(x,pos);};
		puck.doOnTouchMove = (int x,Vector2 pos)=>{
			if(isVertical){
				OnPuckMoveV(x,pos);
			}else{
				OnPuckMove(x,pos);
			}
		};
		puck.doOnTouchUp = (int x,Vector2 pos)=>{OnPuckUp(x,pos);};
		
		PuckSlideX = 0f;
				
		SetValue();
	}
	
	private void OnPuckDown(int x,Vector2 pos){
		if(!enabled)return;
		isPuckDown = true;
		PuckDownV = pos;
	}
	
	private void OnPuckMoveV(int x,Vector2 pos){
		if(!enabled || !isPuckDown){
			isPuckDown = false;
			return;
		}
		
		Vector2 delV = pos - PuckDownV;
		// The y delta is subtracted, so a rise in touch y moves toward the zero end; the puck
		// itself still moves along local x.
		float mpx = PuckSlideX - delV.y;
		PuckSlideX = mpx; // 実際の位置も移動させる
		PuckDownV = pos;

		if(mpx < 0)mpx = 0;
		if(mpx > MaxW)mpx = MaxW;
		
		PuckShowX = mpx;
		
		if(Limit > 0){
			float rp = PuckShowX / MaxW;
			float cv = MinValue + ValueT * rp;

			if(cv > Limit){
				// InitValue overwrites PuckSlideX with the limit position, and restoring the raw
				// offset keeps the drag tracking the finger. For example, with Min 0, Max 100,
				// MaxW 200 and Limit 40, an offset of 120 gives 60, so the puck snaps to 80.
				float iPX = PuckSlideX;
				InitValue(Limit);
				PuckSlideX = iPX;
				return;
			}
		}
		
		puck.transform.localPosition = new Vector3(PuckMinX + PuckShowX,PuckY,PuckZ);
		SetValue();
	}
	
	private void OnPuckMove(int x,Vector2 pos){
		if(!enabled || !isPuckDown){
			isPuckDown = false;
			return;
		}
		
		Vector2 delV = pos - PuckDownV;
		// PuckSlideX stays unclamped, so after overshooting an end the finger must come back the
		// same distance before the puck moves again.
		float mpx = PuckSlideX + delV.x;
		PuckSlideX = mpx; // 実際の位置も移動させる
		PuckDownV = pos;

		if(mpx < 0)mpx = 0;
		if(mpx > MaxW)mpx = MaxW;
		
		PuckShowX = mpx;
		
		if(Limit > 0){
			float rp = PuckShowX / MaxW;
			float cv = MinValue + ValueT * rp;

			if(cv > Limit){
				float iPX = PuckSlideX;
				InitValue(Limit);
				PuckSlideX = iPX;
				return;
			}
		}
		
		puck.transform.localPosition = new Vector3(PuckMinX + PuckShowX,PuckY,PuckZ);
		SetValue();
	}
	
	public void ResetMinMax(float min,float max){
		MaxValue = max;
		MinValue = min;
		ValueT = MaxValue - MinValue;
		value = 0;
		SetValue();
	}
	
	public void SetLimit(float lim){
		Limit = lim;
		
		if(LimitLine != null && Limit > 0 && Limit < MaxValue){
			// 限界値の場所を決めて、表示させます。
			float rd = (lim - MinValue) / ValueT;
		
			float mpx = rd * MaxW;
			LimitLine.gameObject.SetActive(true);
			LimitLine.transform.localPosition = new Vector3(PuckMinX + mpx,PuckY,PuckZ);
		}else if(LimitLine != null){
			LimitLine.gameObject.SetActive(false);
		}
	}
	
	private void OnPuckUp(int x,Vector2 pos){
		
		if(!enabled || !isPuckDown){
			isPuckDown = false;
			return;
		}
		
		// Drops any overshoot so the next drag starts from the visible puck position.
		PuckSlideX = PuckShowX;
		
		if(OnSliderUp != null){
			OnSliderUp(value);
		}
	}
	
	public void InitValue(float v){
		
		// This is the inverse of SetValue, and v is not clamped, so a value outside the range
		// places the puck beyond the track.
		float rd = (v - MinValue) / ValueT;
		
		float mpx = rd * MaxW;
		
		PuckShowX = mpx; // 表示だけ先にしておく
		PuckSlideX = mpx; // 実際のスライド移動後の座政
		
		if(isVertical){
			puck.transform.localPosition = new Vector3(PuckMinX + PuckShowX,PuckY,PuckZ);
		}else{
			puck.transform.localPosition = new Vector3(PuckMinX + PuckShowX,PuckY,PuckZ);
		}
		SetValue();
	}
	
	private void SetValue(){
		// With Min 0, Max 100, MaxW 200 and PuckShowX 50, rate is 0.25, value is 25 and col width
		// is 50; the text truncates toward zero.
		float rate = PuckShowX / MaxW;
		value = MinValue + ValueT * rate;
		
		if(tnum != null){
			tnum.SetText(((int)value).ToString());
		}
		
		float mpx = rate;
		mpx *= MaxW;
		if(mpx > MaxW)mpx = MaxW;
		
		col.width = mpx;
		col.Commit();
		
		if(OnSliderChanged != null){
			OnSliderChanged(value);
		}
	}
}
