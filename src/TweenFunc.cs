using UnityEngine;

/// <summary>
/// Easing curves: each goes from start at t = 0 to end at t = 1.
/// </summary>
public class TweenFunc{
	
	public static float linear(float start, float end, float t){
		return start + (end - start) * t;
	}
	
	public static float easeInSine(float start, float end, float t){
		return start + (end - start) * (1 - Mathf.Cos(t * Mathf.PI * 0.5f));
	}
	
	public static float easeOutSine(float start, float end, float t){
		return start + (end - start) * Mathf.Sin(t * Mathf.PI * 0.5f);
	}
	
	public static float easeInCirc(float start, float end, float t){
		return start + (end - start) * (1 - Mathf.Sqrt(1 - t * t));
	}
	
	public static float easeOutCirc(float start, float end, float t){
		t -= 1;
		return start + (end - start) * Mathf.Sqrt(1 - t * t);
	}
	
	public static float easeOutCubic(float start, float end, float t){
		t -= 1;
		return start + (end - start) * (t * t * t + 1);
	}
	
	/// <summary>
	/// Overshoots end by about 10% before settling on it.
	/// </summary>
	public static float easeOutBack(float start, float end, float t){
		float s = 1.70158f;
		t -= 1;
		return start + (end - start) * (t * t * ((s + 1) * t + s) + 1);
	}
	
	/// <summary>
	/// Reaches end, then bounces back off it three times with falling height.
	/// </summary>
	public static float easeOutBounce(float start, float end, float t){
		float f;
		if(t < 1 / 2.75f){
			f = 7.5625f * t * t;
		}else if(t < 2 / 2.75f){
			t -= 1.5f / 2.75f;
			f = 7.5625f * t * t + 0.75f;
		}else if(t < 2.5f / 2.75f){
			t -= 2.25f / 2.75f;
			f = 7.5625f * t * t + 0.9375f;
		}else{
			t -= 2.625f / 2.75f;
			f = 7.5625f * t * t + 0.984375f;
		}
		return start + (end - start) * f;
	}
}
