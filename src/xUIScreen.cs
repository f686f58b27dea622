/*
 * Loads a menu screen prefab by name, parents it under a menu transform, and animates it in and
 * out with one of the SCREEN_FADE modes. The call order is: Create (or inspector setup) fills tf
 * and origPos, InitFadeIn puts the screen at its start pose, then FadeIn and later FadeOut are
 * called repeatedly with elapsed seconds until they return true. saveAlphas and FadeOrigPos are
 * filled by InitFadeIn and read by both fade methods. Subclasses hook in through the empty virtual
 * methods.
 */
using System.Collections.Generic;
using UnityEngine;

public class xUIScreen : xUICanvas
{
	public string name = "screen";
	public Vector3 origPos = Vector3.zero;

	public SCREEN_FADE fade = SCREEN_FADE.NONE;
	public float fadeOutTime = 0.3f;		//	seconds
	public float fadeInTime = 0.5f;		//	seconds

	public Transform menuT;
	public Transform tf;
	
	/// <summary>
	/// Filled by xUtil.SetInitGUIColors in InitFadeIn and passed to every SetExAlpha call.
	/// </summary>
	protected Dictionary<GameObject, float> saveAlphas = new Dictionary<GameObject, float>();

	public int bgIndex;

	public bool InitFade;

	public bool CanGoBack;

	public GameObject[] FadeParts;
	public int PartsRows = 3;
	/// <summary>
	/// Start positions of FadeParts, captured by InitFadeIn; PARTSUP fades skip every part while
	/// this is null.
	/// </summary>
	private Vector3[] FadeOrigPos;

	private bool beforeFadeDone;
	/// <summary>
	/// Makes InitFadeOut run once per fade-out; a completed FadeIn clears it for the next one.
	/// </summary>
	private bool fadeOutInitDone;
	
	#region UNITY_CALLS
	override protected void	Start()
	{
		base.Start();
		
		//	Init fade.
		if ( InitFade )
		{
			InitFadeIn();
		}
	}
	#endregion
	
	#region INHERITANCE
	public virtual string GetTitleName()
	{
		return name;
	}
	#endregion
	
	#region PUBLIC_INTERFACE
	/// <summary>
	/// Returns null and logs an error if the prefab under gui/menu/screens/ is missing or has no
	/// xUIScreen component.
	/// </summary>
	public static xUIScreen Create( string name, Transform parent )
	{
		xUIScreen xuiScreen = null;
		
		Object prefab = Resources.Load("gui/menu/screens/"+name);
		GameObject go = prefab != null ? (GameObject)Instantiate( prefab ) : null;
		if ( go != null )
		{
			go.name = name;
			go.transform.parent = parent;
			go.transform.localPosition = Vector3.zero;
			//	set screen
			xuiScreen = go.GetComponent<xUIScreen>();
			if ( xuiScreen != null )
			{
				//	set to inspector
				xuiScreen.menuT = parent;
				xuiScreen.tf = go.transform;
				// Because localPosition was just zeroed, origPos is always zero for screens built
				// here.
				xuiScreen.origPos = xuiScreen.tf.localPosition;
			}
			else
			{
				Debug.LogError( "Screen Does not have xUIScreen comp" );
			}
		}
		else
		{
			Debug.LogError( "Screen Does not exist" );
		}
		return xuiScreen;
	}
	
	/// <summary>
	/// v is the elapsed time in seconds. Once done, every later call runs OnFadeInComplete again.
	/// </summary>
	virtual public bool FadeIn( float v )
	{
		bool done = false;
		
		float percent = Mathf.Clamp01(v/fadeInTime);
		float textPercent = Mathf.Clamp01(v/fadeInTime);
		
		//	fade type
		switch( fade )
		{
		case SCREEN_FADE.NONE:
			//	alpha 1(we are already shown)
			percent = 1.0f;
			break;
		case SCREEN_FADE.DOWNUP:
			percent  = TweenFunc.easeOutBounce(0.0f,1.0f,percent);
			tf.localPosition = Vector3.Lerp(origPos-Vector3.up*1000,origPos,percent);
			break;
		case SCREEN_FADE.FADE:
			
			if(percent < 1)	percent = TweenFunc.easeInSine(0.0f,1.0f,percent);
			xUtil.SetExAlpha(tf.gameObject,percent,saveAlphas);
			break;
		case SCREEN_FADE.SLIDE:
			
			percent = TweenFunc.easeInCirc(0.0f,1.0f,percent);
			tf.localPosition = Vector3.Lerp(origPos+Vector3.right*1050,origPos,percent);
			
			textPercent = TweenFunc.easeInCirc(0.0f, 1.0f, textPercent);
			xUtil.SetExAlpha(tf.gameObject, textPercent, saveAlphas);
			
			break;
		case SCREEN_FADE.PARTSUP:
			
			float rowWait = 0.03f;
			// Integer division gives the row count. For example, 9 parts in 3 rows with fadeInTime
			// 0.5 gives animTime 0.5 - 3*0.03 = 0.41.
			float animTime = fadeInTime - (FadeParts.Length/PartsRows)*rowWait;
			float subPercent = 0.0f;
			for ( int i = 0 ; i < FadeParts.Length ; ++i )
			{
				if ( FadeParts == null || FadeParts[i] == null || FadeOrigPos == null )	continue;
				// i/PartsRows is the part's row, so each row starts 0.03 s after the one before.
				// Part 7 in 3 rows is row 2, which starts at 0.06 s and ends at 0.47 s.
				subPercent = Mathf.Clamp01((v-(i/PartsRows)*rowWait)/animTime);
				subPercent = TweenFunc.easeOutCirc(0.0f,1.0f,subPercent);
				FadeParts[i].transform.localPosition = Vector3.Lerp(FadeOrigPos[i]-Vector3.up*200,FadeOrigPos[i],subPercent);
				xUtil.SetExAlpha(FadeParts[i],subPercent,saveAlphas);
			}
			break;
		}
		
		// PARTSUP never changes percent, so it finishes when v reaches fadeInTime.
		if ( percent >= 1.0f )
		{
			percent = 1;
			done = true;
			fadeOutInitDone = false;
			OnFadeInComplete();
		}
		return done;
	}
	
	public virtual void OnFadeInComplete() {}
	
	public virtual void InitFadeOut() {}
	
	public virtual void UpdateUser() {}
	
	virtual public bool FadeOut( float v )
	{
		bool 	done = false;
		
		// percent is measured on fadeOutTime, but the PARTSUP branch times its parts on
		// fadeInTime.
		float 	percent 		= Mathf.Clamp01(v/fadeOutTime);
		float 	textPercent 	= Mathf.Clamp01(v/fadeOutTime);
		
		//	check for init out
		if ( !fadeOutInitDone )
		{
			fadeOutInitDone = true;
			InitFadeOut();
		}
		
		// Completion is decided from the raw time ratio before any easing.
		if ( percent >= 1.0f )
		{
			percent = 1;
			done = true;
		}
		//	fade type
		switch( fade )
		{
		case SCREEN_FADE.NONE:
			// NONE moves nothing and ends on the first call.
			done = true;
			break;
		case SCREEN_FADE.DOWNUP:
			percent  = TweenFunc.easeOutCubic(0.0f,1.0f,percent);
			tf.localPosition = Vector3.Lerp(origPos,origPos-Vector3.up*1000,percent);
			break;
		case SCREEN_FADE.FADE:
			
			percent = TweenFunc.easeOutSine(1.0f,0.0f,percent);
			xUtil.SetExAlpha(tf.gameObject,percent,saveAlphas);
			break;
		case SCREEN_FADE.SLIDE:
			
			percent = TweenFunc.easeOutCubic(0.0f,1.0f,percent);
			tf.localPosition = Vector3.Lerp(origPos,origPos+Vector3.right*1050,percent);
			
			textPercent = TweenFunc.easeOutCirc(1.0f,0.0f, textPercent);
			xUtil.SetExAlpha(tf.gameObject,textPercent,saveAlphas);
			
			break;
		case SCREEN_FADE.PARTSUP:
			
			float rowWait = 0.03f;
			float animTime = fadeInTime - (FadeParts.Length/PartsRows)*rowWait;
			float subPercent = 0.0f;
			float subPercentText = 0.0f;
			for ( int i = 0 ; i < FadeParts.Length ; ++i )
			{
				if ( FadeParts == null || FadeParts[i] == null || FadeOrigPos == null )	continue;
				subPercent = Mathf.Clamp01((v-(i/PartsRows)*rowWait)/animTime);
				subPercent = TweenFunc.easeOutCubic(0.0f,1.0f,subPercent);
				FadeParts[i].transform.localPosition = Vector3.Lerp(FadeOrigPos[i],FadeOrigPos[i]-Vector3.up*200,subPercent);
				
				subPercentText = Mathf.Clamp01((v-(i/PartsRows)*rowWait)/animTime);
				subPercentText = TweenFunc.easeOutCubic(1.0f,0.0f,subPercentText);
				xUtil.SetExAlpha(FadeParts[i],subPercentText,saveAlphas);
			}
			break;
		}
		return done;
	}

	/// <summary>
	/// Must run before FadeIn, and after tf and origPos are set.
	/// </summary>
	public virtual void InitFadeIn()
	{
		switch( fade )
		{
		case SCREEN_FADE.NONE:
			tf.localPosition = origPos;
			break;
		case SCREEN_FADE.DOWNUP:
			tf.localPosition = origPos-Vector3.up*1000;
			break;
		case SCREEN_FADE.FADE:
			//	sets
			saveAlphas.Clear();
			xUtil.SetInitGUIColors( tf.gameObject, ref saveAlphas );
			xUtil.SetExAlpha(tf.gameObject,0,saveAlphas);
			break;
		case SCREEN_FADE.SLIDE:
			//	sets
			saveAlphas.Clear();
			xUtil.SetInitGUIColors( tf.gameObject, ref saveAlphas );
			xUtil.SetExAlpha(tf.gameObject,0,saveAlphas);
			tf.localPosition = origPos+Vector3.right*1050;
			break;
		case SCREEN_FADE.PARTSUP:
			//	sets
			saveAlphas.Clear();
			xUtil.SetInitGUIColors( tf.gameObject, ref saveAlphas );
			if ( FadeParts != null && FadeParts.Length > 0 )
			{
				// Each part's current position becomes the target its fade-in returns to.
				FadeOrigPos = new Vector3[FadeParts.Length];
				for ( int i = 0 ; i < FadeOrigPos.Length ; ++i )
				{
					if ( FadeParts[i] == null )	continue;
					FadeOrigPos[i] = FadeParts[i].transform.localPosition;
				}
			}
			for ( int i = 0 ; i < FadeParts.Length ; ++i )
			{
				if ( FadeParts[i] == null )	continue;
				FadeParts[i].transform.localPosition = FadeOrigPos[i]-Vector3.up*200;
				xUtil.SetExAlpha(FadeParts[i],0,saveAlphas);
			}
			break;
		}
	}
	
	virtual public bool BeforeDestory()
	{
		return true;
	}

	virtual public void Proc() {}

	#endregion
}

/// <summary>
/// DOWNUP and SLIDE move the whole screen; FADE changes only alpha; SLIDE also changes alpha;
/// PARTSUP moves and fades each FadeParts entry row by row.
/// </summary>
public enum SCREEN_FADE{
	NONE,
	DOWNUP,
	FADE,
	SLIDE,
	PARTSUP
}
