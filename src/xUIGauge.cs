/*
 * A bar gauge whose fill sprite, col, has a width proportional to the value between MinValue and
 * MaxValue. Child objects named col, col2, num, maxnum and tnum are looked up once. Init and
 * InitValue show a value at once. SetValue only sets the target, and Update steps the shown
 * barValue toward it, INC per frame, calling Adjust to redraw.
 */
using UnityEngine;

 public class xUIGauge : xUITouchable {    
	protected exSpriteBorder col;
	protected exSpriteBorder col2;
	protected exSpriteFont num;
	protected exSpriteFont maxnum;
	public  shadowText tnum;
	protected float  value = 1;
	/// <summary>
	/// The value currently drawn, which trails value while animating. It holds -9999 until Init.
	/// </summary>
	protected float  barValue = -9999;
	protected float  value2 = 1;
	public float MaxValue;
	public float MinValue;
	public bool AnimateBar = true;
	public bool ShowNumbers = true;
	
	protected float MaxW = 1;
	protected float INC = 1;
	protected bool didAwake = false;
    /// <summary>
    /// The didAwake guard lets Init run DoAwake itself when it is called before Awake.
    /// </summary>
    new protected virtual void Awake() {
        base.Awake();
        if(!didAwake){
			DoAwake();
        	Init(MaxValue);
        }		
    }
	
	protected void DoAwake(){
		didAwake = true;
		col = transform.Find("col").GetComponent<exSpriteBorder>();
		if(transform.Find("col2")!=null) {
			col2 = transform.Find("col2").GetComponent<exSpriteBorder>();
			col2.gameObject.SetActive(false);
		}
		// If either number child is missing, ShowNumbers is turned off.
		if(transform.Find("num"))     num = transform.Find("num").GetComponent<exSpriteFont>();
		else                          ShowNumbers = false;  
		if(transform.Find("maxnum"))  maxnum = transform.Find("maxnum").GetComponent<exSpriteFont>();
		else                          ShowNumbers = false;   
		
		// The fill's authored width is taken as the width at MaxValue.
		MaxW = col.width;
		if(transform.Find("tnum")) tnum = transform.Find("tnum").GetComponent<shadowText>();
	}
	
	public virtual void Init(float mv){
		MaxValue = mv;
		value = MaxValue;
		barValue = MaxValue;
		if(!didAwake) DoAwake();
		col.width = MaxW;
		if(num != null && maxnum != null){
			if(!ShowNumbers){
				num.gameObject.SetActive(false);
				maxnum.gameObject.SetActive(false);
			}else{
				num.text = ((int) Mathf.Round(value)).ToString();
				maxnum.text = ":"+MaxValue;
			}
		}
	}
	
	public void SetMaxValue(float v){
		MaxValue = v;
		Adjust();
	}
	/// <summary>
	/// No clamping happens here; Adjust clamps barValue instead.
	/// </summary>
	public void SetValue(float v){
		value = v;        	
	}
	
	/// <summary>
	/// A secondary bar, hidden for values of 0 or less. For example, with MaxValue 100 and MaxW
	/// 200, a value of 150 clamps to 100 and draws 200 wide.
	/// </summary>
	public void SetValue2(float v2){		
		if(col2 != null){
			if(v2 > 0){
				col2.gameObject.SetActive(true);
				value2 = v2;
				if(value2 > MaxValue){
					value2 = MaxValue;
				}
				if(value2 < MinValue){
					value2 = MinValue;
				}
				float percentage = value2 / MaxValue;            
				col2.width = percentage * MaxW;
				col2.Commit();
			}else{
				col2.gameObject.SetActive(false);
			}
        }
		
	}
	
	public virtual void InitValue(float v){
		value = v;
		barValue = v;
		Adjust();
	}
	
	public float GetMaxValue(){
		return MaxValue;
	}
	
	public float GetValue(){
		return value;
	}
	
	new protected virtual void Update() {
		base.Update(); 
		
		// The step is per frame, not per second. With value 10, barValue 12.5 and INC 1, it goes
		// 11.5, 10.5, then snaps to 10.
		if (barValue != value) {
			if(AnimateBar){
				if (barValue > value) {
					barValue -= INC;
					if (barValue < value) {
						barValue = value;
					}
				}
				else {
					barValue += INC;
					if (barValue > value) {
						barValue = value;
					}
				}
			}else{
				barValue = value;
			}
			Adjust();
		}
	}
	
	/// <summary>
	/// A clamped barValue under 1 hides the fill entirely. Otherwise the width is barValue /
	/// MaxValue * MaxW, so with MaxValue 50 and MaxW 300, a barValue of 25 gives 150.
	/// </summary>
	protected void Adjust() {
		if (barValue > MaxValue) {
			barValue = MaxValue;
		}
		if (barValue < MinValue) {
			barValue = MinValue;
		}
		
		if(barValue < 1){
			col.gameObject.SetActive(false);
			return;
		}else{
			if(!col.gameObject.activeSelf) col.gameObject.SetActive(true);			
		}
		
		float percentage = barValue / MaxValue;
		percentage *= MaxW;
		
		if(percentage > MaxW){
			percentage = MaxW;
		}
		
		col.width = percentage;		
		
		if (ShowNumbers) {
			num.text = ((int) Mathf.Round(barValue)).ToString();
			maxnum.text = ":"+MaxValue;
			num.Commit();
			maxnum.Commit();
		}
		
		col.Commit();
	}

}
