/*
 * A tappable switch that flips SwitchOn and, under COLOR behaviour, tints its sprite with OnColor
 * or OffColor. A tap on an off switch always turns it on, while an on switch turns off only when
 * canToggle is set, so it acts as a radio-style button otherwise. Each change reports
 * SwitchGroupID and actionProperty through OnSwitch.
 */
using UnityEngine;
using System;

//-----------------------------------------------------------------------------------
// xUISwitch ... Switch
//-----------------------------------------------------------------------------------
public class xUISwitch : xUITouchable {	
	public int SwitchGroupID = 0;
	
	public bool SwitchOn = false;
	public Color OnColor;
	public Color OffColor;

	public bool canToggle = false;
	
	/// <summary>
	/// どのような振る舞いをするのか?
	/// </summary>
	public SWITCH_BEHAVIOR SwitchBehavior = SWITCH_BEHAVIOR.COLOR;
	public enum SWITCH_BEHAVIOR
	{
		COLOR,
		NONE
	}
	
	public Action<int,string> OnSwitch = null;
	public xUISwitch(){
		
	}
	
	
	override protected void Awake(){
		base.Awake();
		
		// Applies the initial SwitchOn state from the inspector to the sprite color.
		SetSwitchEffect();
	}

	public void SetSwitchEffect(){
		if(SwitchBehavior == SWITCH_BEHAVIOR.COLOR){
			if(SwitchOn){
				sprite.color = OnColor;
			}else{
				sprite.color = OffColor;
			}
		}
	}
	
	override public void OnTap(int index, Vector2 p){
		base.OnTap(index,p);
		if(!SwitchOn){
			Switch();			
			if(OnSwitch != null){
				OnSwitch(SwitchGroupID,actionProperty);
			}
		}else{
			// Without canToggle, tapping an on switch leaves it on and fires nothing.
			if(canToggle){
				Switch();
				if(OnSwitch != null){
					OnSwitch(SwitchGroupID,actionProperty);
				}
			}
		}
	}

	public void Switch(){
		SwitchOn = !SwitchOn;
		SetSwitchEffect();
	}
	
}
