/*
 * Implements a touch-driven scroll view that slides a child "canvas" inside this object's
 * exSpriteBorder frame and keeps a "scrollbar" and "puck" in step with it. Awake lays out the bar,
 * lets a subclass fill the canvas through InsertCanvasData, and then Calc measures the active
 * children to get the scroll range and the puck size. The touch handlers drag the canvas and
 * measure the flick speed. Each Update then runs, in order, a tick tween, inertia, tick snapping
 * and spring-back. All of these share scrollMoved, the canvas position and the range fields.
 */
using System;
using UnityEngine;


public class xUIScroll : xUITouchable {
	/// <summary>
	/// Length in seconds of both the spring-back and the animated tick move.
	/// </summary>
	private const float SPRING_T = 0.5f;

	/// <summary>
	/// ScrollBar를 표시할 위치
	/// </summary>
	public ScrollBarPosition scrollBarType = ScrollBarPosition.RIGHT;
	/// <summary>
	/// ScrollBar를 표시할 두께
	/// </summary>
	public float ScrollBarWidth = 8f;

	/// <summary>
	/// Scroll 한계를 넘었다가 Release되면 되돌아가는 Margin Space (Pixel단위)
	/// </summary>
	public float SpringMargin = 50f;
	/// <summary>
	/// ScrollBar를 Scroll할 스프라이트가 없을 때 보이지 않게 하기
	/// </summary>
	public bool HideScrollBarsIfFit = true;
	/// <summary>
	/// Scroll할 스프라이트가 없을 때 Scroll을 잠금 (Touch에 반응하지 않게 함)
	/// </summary>
	public bool LockScrollIfFit = true;
	/// <summary>
	/// Scroll 끝에 추가되는 여백 (Pixel 단위)
	/// </summary>
	public float ScrollPad = 0;
	

	/// <summary>
	/// When set, the touch handlers ignore input, but inertia and spring-back still run.
	/// </summary>
	public bool scrollLocked = false; 	/* 스크롤 락 */
	public bool HideScrollBars = false;	/* 스크롤바 숨김 */
	
	protected exSpriteBorder border;	/* 스프라이트 */
	public GameObject canvas;			

	protected exSpriteBorder scrollbar;	/* 스크롤바 이미지 */
	protected exSpriteBorder puck;		/* 스크롤 이미지 */
	

	/// <summary>
	/// Set only by SetPuck from scrollBarType: LEFT and RIGHT make the view vertical, TOP and
	/// BOTTOM make it horizontal.
	/// </summary>
	protected bool isVert = true;		/* 수직 : 수평 스크롤 */
	/// <summary>
	/// False when Calc finds no room to scroll. Together with LockScrollIfFit it makes the touch
	/// handlers ignore input.
	/// </summary>
	protected bool hasScrollB = true;

	private Vector2 startTouchPos;	/* 이동 시작지점 */
	private Vector2 lastTouchPos;	/* 최종 이동지점 */
	/// <summary>
	/// Viewport size, copied from the border's height and width in Awake and AdjustSize.
	/// </summary>
	protected float canvasHt = 1;	/* 캔버스 사이즈 */
	protected float canvasWt = 1;
	/// <summary>
	/// In vertical mode this is the lower content edge minus CanvasPad. In horizontal mode it is
	/// the far right extent.
	/// </summary>
	protected float botScroll;		/* 최저 스크롤 */
	/// <summary>
	/// Lower limit of the canvas position. It is clamped to zero or above in vertical mode and to
	/// exactly zero in horizontal mode.
	/// </summary>
	protected float topScroll;		/* 최고 스크롤 */
	
	/// <summary>
	/// Scrollable distance, which is content extent minus viewport size, never below zero. Vertical
	/// canvas y runs from topScroll to ScrollHeight. Horizontal canvas x runs from -ScrollHeight to
	/// 0.
	/// </summary>
	protected float ScrollHeight = 1;

	/// <summary>
	/// Running sum of every offset applied to the canvas. PositionPuck, ScrollTo and the tick logic
	/// read the scroll position from it.
	/// </summary>
	public float scrollMoved = 0; 	/* 스크롤 이동거리 */
	/// <summary>
	/// Flick speed in screen pixels per second. Update scales it by scrollspdrat and reduces it by
	/// 40 each frame.
	/// </summary>
	private float scrollSpeed = 0; 	/* px/sec */
	private float scrollSpeedDist = 0;
	private float scrollSpeedTime = 0;
	/// <summary>
	/// The sign of the last drag step. A change in sign restarts the flick measurement.
	/// </summary>
	private float scrollSpeedDir = 0;	 /* +1 , -1 */
	private float flickTime;

	/// <summary>
	/// Spring state: 0 is idle, and +1 or -1 picks the edge being returned to. springDist is the
	/// overshoot at release and springTime is the elapsed tween time.
	/// </summary>
	private int springDir = 0;
	private float springDist = 0;
	private float springTime = 0;

	/// <summary>
	/// Distance between snap points. A value of zero or less turns every tick feature off.
	/// </summary>
	public float tickSize; /* 이벤트 값 */
	public bool TickIsReverse = true;
	public int tickIndex = 0;
	/// <summary>
	/// Number of tick stops, set by Calc. Internal indices run from 0 down to -(maxTick-1).
	/// </summary>
	public int maxTick=0;	  /* 이벤트 갯수 */
	private int nextTick = 0;

	/// <summary>
	/// This field is not read by the code here.
	/// </summary>
	public float tickThreshSpeed = 100;
	public float tickReturnSpeed = 1500; /* 되돌아가는 스크롤의 속도 */
	private int tickDir = 1;
	/// <summary>
	/// While false and not holding, Update moves the canvas toward tickSize*nextTick. Touch down
	/// and MoveTick clear it.
	/// </summary>
	private bool tickMoveStopped = true;	/* 비 이동 상태 */

	/// <summary>
	/// Receives the tick index, negated when TickIsReverse is set.
	/// </summary>
	public System.Action<int> OnTickChanged;

	public float canvasZ=-3;
	public float CanvasPad=0;
	//_________animation

	private bool doTickAnimate = false;
	/// <summary>
	/// Elapsed time and the start and end canvas coordinates of the tween started by
	/// SetTickIndex(animate: true).
	/// </summary>
	private float tickAnimElap = 0;
	private float tickAnimateTo;
	private float tickAnimateFrom;

	/// <summary>
	/// Frame time cached by Update so ProcSpring and ProcSpringLR can read it.
	/// </summary>
	private float dt;

	public bool CancelOnDragOut = false;
	private Vector3 StartCanvasPos=Vector3.zero;
	/// <summary>
	/// Ratio that turns screen pixels into canvas units. Awake sets it to 640/Screen.height.
	/// </summary>
	private float scrollspdrat = 0.8f;

	/* 스크롤바 크기와 위치 계산 */
	protected virtual void Awake(){
		base.Awake();
		// Copies the inspector value into the base class flag.
		cancelOnDragOut = CancelOnDragOut;
		
		{
			var t=transform.Find("canvas");
			if(t!=null)
			{
				canvas=t.gameObject;
				// Forces the canvas to depth canvasZ. The other methods write canvasZ back every
				// time they set the position.
				canvas.transform.localPosition=new Vector3(canvas.transform.localPosition.x,canvas.transform.localPosition.y,canvasZ);
				StartCanvasPos=canvas.transform.localPosition;
			}
		}
		{
			var t=transform.Find("scrollbar");
			if(t!=null){	scrollbar=t.gameObject.GetComponent<exSpriteBorder>();	}
		}
		{
			var t=transform.Find("puck");
			if(t!=null){	puck=t.gameObject.GetComponent<exSpriteBorder>();	}
		}

		// This object must carry an exSpriteBorder. Its size becomes the viewport.
		border=GetComponent<exSpriteBorder>();
		canvasHt=border.height;
		canvasWt=border.width;

		// SetPuck sets isVert, so it must run before Calc picks a vertical or horizontal measure.
		// It dereferences scrollbar and puck directly, so both children must exist.
		SetPuck();

		isHolding = false;

		// Subclasses fill the canvas here, so Calc measures the filled content.
		InsertCanvasData();
		Calc();
		
		// A screen 1280 pixels tall gives 0.5, so a drag of 100 screen pixels moves the canvas 50
		// units.
		scrollspdrat=640f/Screen.height;
		
		{
			// Puts the clip children at z -5, in front of the canvas at its default canvasZ of -3.
			var t=transform.Find("down_clip");
			if(t!=null){ t.transform.localPosition=new Vector3(t.transform.localPosition.x,t.transform.localPosition.y,-5);	}
			var t2=transform.Find("up_clip");
			if(t2!=null){ t2.transform.localPosition=new Vector3(t2.transform.localPosition.x,t2.transform.localPosition.y,-5);	}
		}
	}

	
	/// <summary>
	/// Grows the frame and its collider. Calc is not called, so the scroll range and the puck keep
	/// their old values until Calc runs.
	/// </summary>
	public void AdjustSize(float addX,float addY)
	{
		border.height+=addY;
		border.width+=addX;
		canvasHt=border.height;
		canvasWt=border.width;
		border.Commit();
		
		var collider=GetComponent<BoxCollider>();
		if(collider!=null)
		{
			// The collider grows by addY while its center drops by addY/2, which keeps its top
			// edge in place. addX does not affect the collider.
			collider.size=new Vector3(collider.size.x,collider.size.y+addY,collider.size.z);
			collider.center=new Vector3(collider.center.x,collider.center.y-(addY/2),collider.center.z);
		}
		
		// Moves the bottom clip down with the new lower edge.
		var t=transform.Find("down_clip");
		if(t!=null){	t.localPosition-=Vector3.up*addY;	}
	}
	
	/* 스크롤바 배치 */
	private void SetPuck(){
		// The bar gets z -50 and the puck gets z -55, so the two are layered at separate depths.
		// Only the puck's thickness is set here. Its length comes from the CalculateScrollParam
		// methods.
		if(scrollBarType==ScrollBarPosition.LEFT){
			scrollbar.height=canvasHt;
			scrollbar.width=ScrollBarWidth;
			
			puck.width=ScrollBarWidth;
			scrollbar.transform.localPosition=new Vector3(-border.width/2+scrollbar.width,0,-50);
			puck.transform.localPosition=new Vector3(-border.width/2+scrollbar.width,0,-55);
			isVert=true;
		}else if(scrollBarType==ScrollBarPosition.RIGHT){
			scrollbar.height=canvasHt;
			scrollbar.width=ScrollBarWidth;
			
			puck.width=ScrollBarWidth;
			scrollbar.transform.localPosition=new Vector3(border.width/2,0,-50);
			puck.transform.localPosition=new Vector3(border.width/2,0,-55);
			isVert=true;
		}else if(scrollBarType==ScrollBarPosition.TOP){
			scrollbar.height=ScrollBarWidth;
			scrollbar.width=canvasWt;
			
			puck.height=ScrollBarWidth;
			scrollbar.transform.localPosition=new Vector3(border.width,canvasHt/2,-50);
			puck.transform.localPosition=new Vector3(border.width,canvasHt/2,-55);
			isVert=false;
		}else if(scrollBarType==ScrollBarPosition.BOTTOM){
			scrollbar.height=ScrollBarWidth;
			scrollbar.width=canvasWt;
			
			puck.height=ScrollBarWidth;
			scrollbar.transform.localPosition=new Vector3(border.width,-canvasHt/2+ScrollBarWidth,-50);
			puck.transform.localPosition=new Vector3(border.width,-canvasHt/2+ScrollBarWidth,-55);
			isVert=false;
		}
	}

	/* 스크롤 체크 */
	public bool isScrollIdle() { return scrollSpeed == 0; }
	
	/* 잡은 곳에 따라 스크롤 실시 */
	public void ScrollTo(float pos){
		scrollMoved = pos;
		if( scrollMoved > ScrollHeight ) scrollMoved = ScrollHeight;
		else if( scrollMoved < topScroll ) scrollMoved = topScroll;

		if(isVert){
			canvas.transform.localPosition=new Vector3(canvas.transform.localPosition.x,scrollMoved,canvasZ);
		}else{
			canvas.transform.localPosition=new Vector3(-scrollMoved,canvas.transform.localPosition.y,canvasZ);
		}
		/* 스크롤바 Puck이동 */
		PositionPuck();
	}
	
	/* 중앙 초기화 */
	public void ResetCanvasScroll(){
		scrollMoved = 0;
		canvas.transform.localPosition = new Vector3(0,0,canvasZ);
		scrollSpeed = 0;
		if(isVert){ PositionPuck(); }
		else{ puck.transform.localPosition=new Vector3(puck.width,puck.transform.localPosition.y,puck.transform.localPosition.z); }
	}

	/* 스크롤 리스트 초기화 */
	public void ClearCanvasData(){
		ResetCanvasScroll();
		foreach(Transform child in canvas.transform){
			GameObject.Destroy(child.gameObject);
		}
		
		
	}

	/* 캔버스 스크롤 초기값 */
	protected virtual void InsertCanvasData(){	}

	/* 스크롤 초기화 */
	public void  Calc(){
		// Finds the content extent along the active axis. This also sets ScrollHeight and the
		// puck's length.
		if(isVert){ CalculateScrollParam(); }
		else{ CalculateScrollParamLR(); }

		// Runs again so the bar layout follows the current canvas size.
		SetPuck();

		// For example, ScrollHeight 600 and tickSize 200 give maxTick 4, which are internal ticks
		// 0, -1, -2 and -3.
		if(tickSize>0) {  maxTick = Mathf.RoundToInt(ScrollHeight/tickSize) + 1; }

		// Nothing to scroll. When HideScrollBarsIfFit is set, the bars are hidden, and hasScrollB
		// lets the touch handlers lock out input.
		if(ScrollHeight==0){
			scrollbar.gameObject.SetActive(!HideScrollBarsIfFit);
			puck.gameObject.SetActive(!HideScrollBarsIfFit);
			hasScrollB=false;
		}else{
			scrollbar.gameObject.SetActive(!HideScrollBars);
			puck.gameObject.SetActive(!HideScrollBars);
			// Commit is called after size changes, as AdjustSize does for the border.
			scrollbar.Commit();
			puck.Commit();
			hasScrollB=true;
		}
	}


	/* 스크롤 초기화 X */
	protected virtual void Init(){}


	/* 스크롤 입력 */
	protected override void Update(){
		base.Update();

		// Cached for ProcSpring and ProcSpringLR, which run later in this frame.
		dt=Time.deltaTime;
		
		// A tick tween takes over the whole frame. It sets the canvas position directly, so the
		// puck does not move until later input.
		if(doTickAnimate){
			tickAnimElap+=dt;

			float t=tickAnimElap/SPRING_T;

			if(t>=1){
				// scrollMoved is adjusted once, by the full distance, when the tween ends rather
				// than on each frame.
				scrollMoved+=tickAnimateTo-tickAnimateFrom;
				doTickAnimate=false;
				scrollSpeed=0;

				// tickIndex was already set by SetTickIndex. The callback fires only on the final
				// frame.
				if(OnTickChanged!=null){ OnTickChanged( (TickIsReverse) ?  -tickIndex : tickIndex  ); }
				t=1;
			}

			float pos=TweenFunc.easeOutCirc(tickAnimateFrom,tickAnimateTo,t);

			if(isVert){
				canvas.transform.localPosition=new Vector3(canvas.transform.localPosition.x,pos,canvasZ);
			}else{
				canvas.transform.localPosition=new Vector3(pos,canvas.transform.localPosition.y,canvasZ);
			}
				
			// Returning here skips inertia, tick snapping and spring-back while the tween runs.
			return;
		}

		
		/* 스크롤이 이동 중이면*/
		if( scrollSpeed != 0 ){
			if(isVert){
				// Inertia applies the speed for this frame, in canvas units, through the clamped
				// move methods.
				ScrollMove(scrollSpeed*dt*scrollspdrat);
			}else{
				ScrollMoveLR(scrollSpeed*dt*scrollspdrat);
			}
			// The speed falls by a fixed 40 each frame no matter what dt is. For example, 1000
			// px/s stops after 25 frames.
			if(scrollSpeed>0){
				scrollSpeed-=40; if(scrollSpeed<0){ scrollSpeed=0; } tickDir=1;
			}else{
				scrollSpeed+=40; if(scrollSpeed>0){ scrollSpeed=0; } tickDir=-1;
			}				
		}
		/* 이동 계획 재 설정 */
		if(!isHolding && tickSize>0 && Mathf.Abs(scrollSpeed)>1 && Time.time-flickTime>.01f){
			if(scrollSpeed < 0){
				nextTick = tickIndex-1;
				if( nextTick <= -maxTick ) { nextTick = -(maxTick-1);}
			}else if(scrollSpeed > 0){
				nextTick = tickIndex+1;
				if( nextTick > 0 ) { nextTick = 0; }
			}
			// Clearing the speed ends inertia, so the tick return below does the moving from here
			// on.
			scrollSpeed=0;
		}


		if(!isHolding && tickSize > 0&&!tickMoveStopped){
			// Tick targets lie at zero or below. For example, tickSize 200 and nextTick -2 give
			// -400.
			var cTick=(tickSize * nextTick);

			// g is the step toward the target at tickReturnSpeed units per second. It is cut to
			// the remaining gap so the canvas never passes the target.
			float g=0;
			if( scrollMoved > cTick ){
				g = -tickReturnSpeed * dt;
				if(scrollMoved+g < cTick ) { g = cTick - scrollMoved;	}
			}else if (scrollMoved <cTick){
				g = tickReturnSpeed * dt;
				if(scrollMoved+g > cTick ) { g = cTick - scrollMoved; }
			}

			if( g != 0 ){
				if(isVert){	ScrollMove(g);	}
				else{	ScrollMoveLR(g);	}
			}else{
				// The canvas has reached the target. The callback fires only if the index changed,
				// and then the tick movement stops.
				if(tickIndex!=nextTick && OnTickChanged!=null){ OnTickChanged( (TickIsReverse) ?  -nextTick : nextTick ); }
				tickIndex = nextTick;

				tickDir = 0;
				tickMoveStopped = true;
			}
		}

		/* 잡았다 놓으면 스크롤 한계에서 튕긴다. */
		if(isVert){	ProcSpring();	}
		else{ ProcSpringLR();}
	}

	/* 현재/저장 틱을 이동 */
	public void SetTickIndex(int tick,bool animate=false){
		// The caller's index is negated here. With TickIsReverse set, SetTickIndex(2) stores -2
		// and aims at -2*tickSize.
		if(TickIsReverse){ tick=-tick; } //역일때
		tickIndex=tick;
		nextTick=tick;

		float nextPos=tickSize * tickIndex;
		// Offset from the current scrollMoved to the tick position.
		float calcedPos = nextPos - scrollMoved;
		if(animate){
			if(isVert){
				tickAnimateFrom=canvas.transform.localPosition.y;
			}else{
				tickAnimateFrom=canvas.transform.localPosition.x;
			}
			// The tween target is the current canvas coordinate plus that offset, so it starts
			// from where the canvas is drawn.
			tickAnimateTo=tickAnimateFrom+calcedPos;
			doTickAnimate = true;
			tickAnimElap = 0;
		}else{
			doTickAnimate=false;
		
			if(isVert){
				// An immediate move still passes through ScrollMove's SpringMargin clamp and its
				// fit lock. The callback reports the stored index.
				ScrollMove(calcedPos);
			}else{
				ScrollMoveLR(calcedPos);
			}
			if(OnTickChanged!=null){ OnTickChanged((TickIsReverse) ? (-tick) : tick); }
		}
	}

	/* 틱 이동 */
	public void MoveTick(int dir){
		// dir > 0 steps the internal index down, which is up in the reported index when
		// TickIsReverse is set. The result is clamped to the range from -(maxTick-1) to 0.
		if(dir>0){
			nextTick = tickIndex-1;
			if( nextTick <= -maxTick ) { nextTick = -(maxTick-1);}
		}else if(dir<0){
			nextTick = tickIndex+1;
			if( nextTick > 0 ) { nextTick = 0; }
		}
		// Starts the move toward nextTick that Update performs.
		tickMoveStopped = false;
	}

	/* 저장된 틱 반환 */
	public int GetTickIndex(){
		// Reports the index with the same sign convention used by SetTickIndex and OnTickChanged.
		return (TickIsReverse) ? (-tickIndex) : tickIndex;
	}
	
	/* 터치 시작 시 저장할 값들 */
	public override void OnTouchDown(int index, Vector2 p){
		base.OnTouchDown(index,p);

		/* 스크롤이 불가할 경우 끊음 */
		if(!hasScrollB && LockScrollIfFit){		return;		}
		if(scrollLocked){		return;		}

		/* 변환 가능한 스크롤만 */
		startTouchPos = p;
		lastTouchPos = p;

		/* 터치상태, 스크롤 정지, 터치시간 */
		isHolding = true;
		scrollSpeed = 0;
		// Start time of the flick measurement that OnTouchUp uses.
		scrollSpeedTime = Time.time;
		tickMoveStopped= false;
		springDir = 0;
		springDist = 0;
		springTime = 0;
	}

	/* 터치 이벤트 */
	public override void OnTouchMove(int index, Vector2 p){
		base.OnTouchMove(index,p);
		/* 변화 가능한 스크롤만 */
		if(!hasScrollB && LockScrollIfFit){		return;		}
		if(scrollLocked){		return;		}

		/* 변화시 마다 속도 체크 */
		float dt = Time.time - scrollSpeedTime;
		if( dt < 0.05f ) return;
		// Dragging is blocked while a tick tween runs.
		if(isHolding && !doTickAnimate){
			
			float dy=0;
			if(isVert){
				dy = (p.y - lastTouchPos.y);
				ScrollMove( dy * scrollspdrat );
			}else{
				dy = p.x - lastTouchPos.x;
				ScrollMoveLR( dy*scrollspdrat );
			}
			
			/* 터치 위치에 따라 변경 */
			var cUD=(dy>0) ? 1 : -1;

			// On a reversal, the flick measurement restarts from here. This way the release speed
			// covers only the last stretch in one direction.
			if(scrollSpeedDir!=cUD){
				startTouchPos = p;
				scrollSpeedTime = Time.time;
			}
			scrollSpeedDir=cUD;
			
			lastTouchPos = p;
		}
	}

	/* 스크롤 마지막 처리 */
	public override void OnTouchUp(int index, Vector2 p, TapType tap){
		base.OnTouchUp(index,p,tap);
		/* 변화 가능한 스크롤만 */
		if(!hasScrollB && LockScrollIfFit){	return;	}
		if(scrollLocked){	return;	}

		// Release is recorded so Update can wait 0.01 s before turning inertia into a tick step.
		isHolding = false;
		flickTime = Time.time;

		// Anything other than a drag leaves no inertia.
		if(tap!=TapType.DRAG){
			scrollSpeed=0;
			return;
		}

		// Distance in screen pixels from the start of the current one-way stretch, before
		// scrollspdrat is applied.
		float d;
		if(isVert){
			d = (p.y - startTouchPos.y);
		}else{
			d = (p.x - startTouchPos.x);
		}
		
		float dt = Time.time - scrollSpeedTime;
		
		// A guard against dividing by a near-zero time. Otherwise, 300 px over 0.5 s gives 600
		// px/s.
		if( dt < 0.001 ) { 
			scrollSpeed = 0;
		}else
			scrollSpeed = d / dt;
	}
	
	public void CalculateScrollParam(){
		
		// With no active sprite children, these start values make ScrollHeight come out negative,
		// and it is then set to 0.
		float maxY = float.MinValue;
		float minY = float.MaxValue;
		
		/* 스프라이트 체크 */
		foreach(Transform child in canvas.transform){
			/* 없으면 패스 */
			if(child.gameObject.activeSelf){
				Rect r;
				
				exSprite exS = child.GetComponent<exSprite>();
				if(exS!=null){
					r=xUtil.GetSpriteRect(transform,exS);
					if(r.yMax>maxY){ maxY=r.yMax; }
					if(r.yMin<minY){ minY=r.yMin; }
				}else{
					exSpriteFont exSF=child.GetComponent<exSpriteFont>();
					if(exSF!=null){
						r=xUtil.GetSpriteFontRect(transform,exSF);
						if(r.yMax>maxY){ maxY=r.yMax; }
						if(r.yMin<minY){ minY=r.yMin; }
					}else{
						exSpriteBorder exSB = child.GetComponent<exSpriteBorder>();
						if(exSB != null){
							r=xUtil.GetSpriteBorderRect(transform,exSB);
							if(r.yMax>maxY){ maxY=r.yMax; }
							if(r.yMin<minY){ minY=r.yMin; }
						}
					}
				}
			}
		}
		// These are the content bounds in the rects xUtil returns for this transform. CanvasPad
		// adds room below the lowest item.
		botScroll=minY-CanvasPad;
		topScroll = maxY;
		
		if(topScroll < 0){ topScroll=0; }


		// For example, content from y 0 down to -1000 with canvasHt 400 gives ScrollHeight 600.
		ScrollHeight = topScroll - botScroll - canvasHt;

		if(ScrollHeight<0){
			ScrollHeight = 0;
			puck.height=canvasHt;
			
		}else{
			// ScrollPad is added only when there is room to scroll.
			ScrollHeight+=ScrollPad;
			// The puck is the viewport's share of the whole content. The example above gives
			// 400*400/1000 = 160.
			float ppSize=canvasHt*(canvasHt/(ScrollHeight+canvasHt));
			puck.height = ppSize;
		}
	}
		
	/* 캔버스 이동경로 */
	private void ScrollMove(float dy){
		/* 이동할 스프라이트가 없으면 끊음*/
		if(LockScrollIfFit && ScrollHeight==0){ return; }
		if(doTickAnimate){ return; }

		// The move is clamped so the canvas y stays between topScroll-SpringMargin and
		// ScrollHeight+SpringMargin. ProcSpring pulls back any overshoot after release.
		float curY=canvas.transform.localPosition.y;

		if(dy>0 && curY+dy>ScrollHeight+SpringMargin ){
			dy=ScrollHeight+SpringMargin-curY;
		}

		if(dy < 0 && curY+dy<topScroll-SpringMargin){
			dy=topScroll-SpringMargin-curY;
		}


		/* 실제 스크롤 이동횟수 계산 */
		scrollMoved+=dy;

		// Only the clamped dy is applied, and scrollMoved tracks the same amount.
		canvas.transform.localPosition+=new Vector3(0,dy,0);
		/* 스크롤 변화시 puck 이동 */
		PositionPuck();
	}

	/// <summary>
	/// Maps scrollMoved/ScrollHeight, clamped to 0..1, onto the track. For example, 300/600 with
	/// canvasHt 400 and puck height 160 gives y = -120.
	/// </summary>
	private void PositionPuck(){
		/* 이동값 계산 - 수직*/
		var rat=scrollMoved/ScrollHeight;
		if(rat<0){	rat=0;	}if(rat>1){	rat=1;	}

		var ndp=-(canvasHt-puck.height)*rat;
		// When both values are 0, 0/0 gives NaN, which passes the clamps. This check leaves the
		// puck where it is in that case.
		if(!float.IsNaN(ndp) && !float.IsInfinity(ndp)){
			puck.transform.localPosition=	new Vector3(puck.transform.localPosition.x,ndp,puck.transform.localPosition.z);
		}
	}

	/* 끝에서 튕김 */
	private void ProcSpring() {
		// The spring runs only after release. On the first frame past an edge it records the
		// overshoot and stops inertia. Later frames tween back.
		if(!isHolding){
			float Y = canvas.transform.localPosition.y; /* 이동 수치 갱신 */
			if(springDir==0){
				// For example, Y 630 with ScrollHeight 600 gives springDist 30, which eases back
				// to 600 over SPRING_T.
				if(Y>ScrollHeight){
					springDist=Y-ScrollHeight;
					springDir=1;
					springTime=0;
					scrollSpeed=0;
				}else if(Y<topScroll){
					springDist=Y-topScroll;
					springDir=-1;
					springTime=0;
					scrollSpeed=0;
				}
			}else{
				springTime+=dt;
				if( springTime > SPRING_T ) { springTime = SPRING_T; }
				float t=springTime/SPRING_T;
				
				float dy;
				if(springDir==-1){
					dy=TweenFunc.easeOutCubic(topScroll+springDist,topScroll,t);
					canvas.transform.localPosition = new Vector3(canvas.transform.localPosition.x,dy,canvasZ); // 스크롤내림
					// scrollMoved takes the same correction as the canvas.
					scrollMoved-=Y-dy;
				}else{
					dy=TweenFunc.easeOutCubic(ScrollHeight+springDist,ScrollHeight,t);
					canvas.transform.localPosition = new Vector3(canvas.transform.localPosition.x,dy,canvasZ); // 스크롤내림
					scrollMoved-=Y-dy;
				}
				
				// Clearing springDir lets the next frame check the edges again.
				if(springTime>=SPRING_T){
					springDir=0;
					springDist=0;
					springTime=0;
				}
			}
		}
	}




	/* 가로 스크롤 */
	public void CalculateScrollParamLR(){
		
		float maxX = float.MinValue;
		float minX = float.MaxValue;
		
		/* 스프라이트 체크 */
		foreach(Transform child in canvas.transform){
			/* 없으면 패스 */
			if(child.gameObject.activeSelf){
				Rect r;
				
				exSprite exS = child.GetComponent<exSprite>();
				if(exS!=null){
					r=xUtil.GetSpriteRect(transform,exS);
					if(r.xMax>maxX){ maxX=r.xMax; }
					if(r.xMin<minX){ minX=r.xMin; }
				}else{
					exSpriteFont exSF=child.GetComponent<exSpriteFont>();
					if(exSF!=null){
						r=xUtil.GetSpriteFontRect(transform,exSF);
						if(r.xMax>maxX){ maxX=r.xMax; }
						if(r.xMin<minX){ minX=r.xMin; }
					}else{
						exSpriteBorder exSB = child.GetComponent<exSpriteBorder>();
						if(exSB != null){
							r=xUtil.GetSpriteBorderRect(transform,exSB);
							if(r.xMax>maxX){ maxX=r.xMax; }
							if(r.xMin<minX){ minX=r.xMin; }
						}
					}
				}
			}
		}
		// The far edge is the rightmost content plus CanvasPad.
		botScroll=maxX+CanvasPad;
		topScroll = minX;
		
		// The range starts at zero: content left of zero is folded into the far extent, and a gap
		// right of zero is part of the range, as in the vertical list.
		if(topScroll > 0){
			topScroll = 0;
		}

		if(topScroll < 0){
			botScroll+=Mathf.Abs(topScroll);
			topScroll=0; 
			}


		// For example, minX -20 and maxX 980 give an extent of 1000. With canvasWt 500,
		// ScrollHeight is 500 and the puck width is 250.
		ScrollHeight = botScroll - topScroll - canvasWt;

		if(ScrollHeight < 0){
			ScrollHeight = 0;
			puck.width = canvasWt;
		}else{
			float ppSize=canvasWt*(canvasWt/(ScrollHeight+canvasWt));
			puck.width = ppSize;
		}
		// The puck starts at x = puck.width, which matches the start value that ScrollMoveLR uses.
		puck.transform.localPosition=new Vector3(puck.width,puck.transform.localPosition.y,puck.transform.localPosition.z);
	}
	
	/* 캔버스 이동경로 */
	private void ScrollMoveLR(float dx){
		/* 이동할 스프라이트가 없으면 끊음*/
		if(LockScrollIfFit && ScrollHeight==0){ return; }
		if(doTickAnimate){ return; }

		float curX=canvas.transform.localPosition.x;
		
		// Canvas x is clamped between -ScrollHeight-SpringMargin and topScroll+SpringMargin.
		// Moving left makes scrollMoved negative.
		if(dx>0 && curX+dx>topScroll+SpringMargin ){
			dx=topScroll+SpringMargin-curX;
		}
		
		if(dx < 0 && curX+dx<-ScrollHeight-SpringMargin){
			dx=-ScrollHeight-SpringMargin-curX;
		}
		
		
		/* 실제 스크롤 이동횟수 계산 */
		scrollMoved+=dx;
		
		canvas.transform.localPosition+=new Vector3(dx,0,0);
		/* 스크롤 변화시 puck 이동 */
			/* 이동값 계산 - 수평*/
			var rat=-scrollMoved/ScrollHeight;
			// For example, scrollMoved -250 with ScrollHeight 500 gives ratio 0.5. With puck width
			// 250 and canvasWt 500, the puck x is 250 + 250*0.5 = 375.
			if(rat<0){	rat=0;	}if(rat>1){	rat=1;	}
			var ndp=puck.width+(canvasWt-puck.width)*rat;
			if(!float.IsNaN(ndp) && !float.IsInfinity(ndp)){
				puck.transform.localPosition= new Vector3(ndp,puck.transform.localPosition.y,puck.transform.localPosition.z);
			}
	}

	/* 끝에서 튕김 */
	private void ProcSpringLR() {
		if(!isHolding){
        	float X = canvas.transform.localPosition.x; /* 이동 수치 갱신 */
        	if( springDir == 0 ){
				// Past the left limit, springDist is negative and the tween eases back to
				// -ScrollHeight.
				if( X < -ScrollHeight ) {
					springDist = X - (-ScrollHeight);
					springTime = 0;
					scrollSpeed = 0;
					springDir = 1;
				}else if(X > topScroll ) {
					springDist = X - topScroll;
					springTime = 0;
					scrollSpeed = 0;
					springDir = -1;
				}
			}else{
				springTime += dt;
				if( springTime > SPRING_T ) { springTime = SPRING_T; }
				
				float t = springTime / SPRING_T;
				float nx;
				/* 끝까지 튕겼을 지 */
				if( springDir == -1 ) {
					nx = TweenFunc.easeOutCubic( topScroll+springDist, topScroll, t );
					canvas.transform.localPosition = new Vector3(nx,canvas.transform.localPosition.y,canvasZ);
					scrollMoved -= X - nx;
				} else {
					nx = TweenFunc.easeOutCubic( -ScrollHeight+springDist, -ScrollHeight, t );
					canvas.transform.localPosition = new Vector3(nx,canvas.transform.localPosition.y,canvasZ);
					scrollMoved -= X - nx;
				}
				
				if( springTime >= SPRING_T ) {
					springDir = 0;
					springDist = 0;
					springTime = 0;
				}
			}
        }
	}



	/* 스크롤화면 활성화 및 정지 */
	public void SetActiveState(bool enab){
		gameObject.SetActive(enab);
		// Clearing the speed stops inertia from carrying on when the object is turned back on.
		scrollSpeed = 0;
	}
	
	/* 화면에 스크롤 아이템 출력여부 */
	public bool itemIsVisible(GameObject spr_go){
		// Objects without an exSprite or exSpriteBorder keep this width-1 rect, so they fail the
		// width check below and report false.
		var itemRect=new Rect(0,0,1,1);
		/* 캔버스 보이는 스프라이트 */
		exSprite exS = spr_go.GetComponent<exSprite>();
		if(exS != null){
			itemRect=xUtil.GetSpriteRect(transform,exS);
		}else{
			exSpriteBorder exSB = spr_go.GetComponent<exSpriteBorder>();

			if(exSB != null){
				itemRect=xUtil.GetSpriteBorderRect(transform,exSB);
			}
		}
		
		if(itemRect.width>1){
			if(isVert){
				// The item counts as visible when its y span overlaps the range from -canvasHt to
				// 0.
				var topposY = -itemRect.yMax;
				var botposY = -itemRect.yMin;
				
				if( topposY < canvasHt && botposY > 0) { return true; }
			}else{
				// In horizontal mode, every item with a width above 1 counts as visible.
				return true;
			}
		}
		
		return false;
	}
}

/// <summary>
/// Chooses the bar's edge. This choice also sets whether the view scrolls vertically or
/// horizontally.
/// </summary>
public enum ScrollBarPosition{
	LEFT,
	RIGHT,
	TOP,
	BOTTOM
}
