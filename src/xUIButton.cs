/*
 * On each accepted tap, a touchable button requests a sound and snaps its scale down. Update then
 * eases the scale back to baseScale over anim_time. Taps that arrive during that span are ignored
 * unless AllowMash is set.
 */
using UnityEngine;
using System.Collections;

public class xUIButton : xUITouchable {
	public BUTTON_ANIM anim = BUTTON_ANIM.BOUNCE;
	public bool AllowMash = false;
	/// <summary>
	/// A negative value plays no sound.
	/// </summary>
	public int SSE=csound.SE_MENU_OK;
	
	private bool isAnimating = false;
	private float elap = 0;	
	private float anim_time;
	public  bool clickable = true;
	
	private float baseScale = 1;
	
	
	protected override void Awake(){
		base.Awake();
		isAnimating = false;
		baseScale = transform.localScale.x;
		elap = 0;
	}
	
	
	/// <summary>
	/// When paused, dt falls back to 0.02 so a running animation still ends at timeScale 0.
	/// </summary>
	protected override void Update(){
		base.Update();
		float dt = Time.deltaTime;
		if(dt <= 0) dt = 0.02f;
		
		if(isAnimating){	
			bool isFinish = false;
			// The frame where percent first reaches 1 still applies the scale at full progress,
			// then ends the animation. BOUNCE runs 0.5 s and PUSH 0.05 s. NONE only blocks taps
			// for 0.1 s.
			float percent = elap / anim_time;
			if(percent >= 1){
				isFinish = true;
			}		
			switch(anim){
				case BUTTON_ANIM.BOUNCE:				
					this.gameObject.transform.localScale = Vector3.Lerp(Vector3.one * (baseScale *0.9f), Vector3.one * baseScale , TweenFunc.easeOutBack(0, 1, percent));
				break;
				case BUTTON_ANIM.PUSH:
					this.gameObject.transform.localScale = Vector3.Lerp(Vector3.one * (baseScale*0.85f), Vector3.one*baseScale, TweenFunc.linear(0, 1, percent));
				break;
			}	
			if(isFinish){
				FinishAnim();
			}
		}
		
		elap += dt;
	}	
	
	/// <summary>
	/// Any iTween on the object is destroyed before the scale is set here.
	/// </summary>
	public override void OnTap(int index, Vector2 p){
		if(isAnimating && !AllowMash){
			return;
		}
		if(!clickable){
			return;
		}
		base.OnTap(index, p);
		iTween it = this.gameObject.GetComponent<iTween>();
		if(it!=null) Destroy(it);
		
		//SE	
		if(SSE>=0) csound.SeReq(SSE);
		
		isAnimating = true;	
		if(anim == BUTTON_ANIM.BOUNCE){
			transform.localScale = Vector3.one * (baseScale * 0.9f);
			elap = 0;
			anim_time = 0.5f;
		}else if(anim == BUTTON_ANIM.PUSH){
			transform.localScale = Vector3.one * (baseScale * 0.85f);
			elap = 0; 
			anim_time = 0.05f;
		}else{
			elap = 0;
			anim_time = 0.1f;
		}
		
	}
	
	/// <summary>
	/// Grays the button and blocks taps. It uses exSpriteBorder when there is no exSprite.
	/// </summary>
	public void DimDisable(){
		clickable = false;
		exSprite spr = GetComponent<exSprite>();
		if(spr!=null){
			spr.color = new Color(0.3f,0.3f,0.3f,1);
			spr.Commit();
		}else{
			exSpriteBorder sbs = GetComponent<exSpriteBorder>();
			sbs.color = new Color(0.3f,0.3f,0.3f,1);
			sbs.Commit();
		}		
	}
	
	private IEnumerator WaitThenFinish(float t){
		yield return new WaitForSeconds(t);
		FinishAnim();
	}
	
	public void FinishAnim(){
		isAnimating = false;
	}
	
	
}

public enum BUTTON_ANIM{
	BOUNCE,
	PUSH,
	NONE
}
