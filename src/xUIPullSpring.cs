/*
 * A slingshot-style pull control. Touch down places an anchor and a hold sprite, optionally only
 * within touchDownSize of touchDownPosition. Moves drag the hold, kept within maxPull and within
 * maxAngle of the +x axis, while a fill sprite shows the pull strength. Touch up leaves the
 * direction in dragVec and the length in dragDist. Screen points become world points through
 * xUIBase.inst.guicamera, so an xUIBase instance must exist.
 */
using UnityEngine;

public class xUIPullSpring : xUITouchable {
	public exSprite  dragAnchor;
	public exSprite  dragHold;
	public exSprite  dragArea;
	public exSprite  dragAreaFill;
	private Material dragAreaFillMat;
	private Vector2  dragAreaOffset;
	private Vector3  dragAreaPos;
	private Color    dragAreaCol;
	private Vector2  startDragPos;	
	public  Vector2  dragVec;
	public  float    dragDist;
	
	public float maxPull = 400;
	public float maxAngle = 40;
	
	public Vector2 toCenter = Vector2.zero;
	public bool useDownArea = false;
	public Transform touchDownPosition;
	public float touchDownSize = 1;
	private float elap = 0;
	
	protected override void Awake(){
		base.Awake();
		dragAnchor.gameObject.SetActive(false);
		dragHold.gameObject.SetActive(false);
		// A per-instance copy of the material, so offset changes touch only this control.
		// OnDestroy destroys the copy.
		dragAreaFillMat = new Material(dragAreaFill.gameObject.GetComponent<Renderer>().sharedMaterial);
		dragAreaFill.gameObject.GetComponent<Renderer>().material = dragAreaFillMat;
		dragAreaOffset = new Vector2(-1,0);
		dragAreaFillMat.SetTextureOffset("_MainTex", dragAreaOffset);
		dragAreaCol = new Color(1,1,1,1);
		dragAreaFill.color = dragAreaCol;
	}
	
	void OnDestroy(){
		Destroy(dragAreaFillMat);
	}
	
	public void SetTouchPosition(Transform p, float w){
		useDownArea = true;
		touchDownPosition = p;
		touchDownSize = w;
	}	
	
	public override void OnTouchDown(int index, Vector2 p){
		// With no touchDownPosition, every touch is ignored, even when useDownArea is false.
		if(touchDownPosition == null) return;
		Vector3 tar = xUIBase.inst.guicamera.ScreenToWorldPoint(p);	
		p.x = tar.x;
		p.y = tar.y;
		if(useDownArea){
			
			float dist = Vector3.Distance(new Vector3(tar.x, tar.y, 0), touchDownPosition.position);
			// Touches farther than touchDownSize world units are rejected. Accepted ones start
			// from touchDownPosition, not from the finger.
			if(dist > touchDownSize){
				isHolding = false;
				dragDist = 0;
				return;
			}
			p = touchDownPosition.position;
			
		}
		
		base.OnTouchDown(index, p);
		
		startDragPos = p;
		dragAnchor.gameObject.SetActive(true);
		dragHold.gameObject.SetActive(true);
		dragAnchor.transform.position	= p;
		dragHold.transform.position 	= p;
		
		dragDist = 0;
	}
	
	protected override void Update(){
		base.Update();
		if(isHolding){
			elap += Time.deltaTime;
			// Alpha pulses between 0.4 and 1.0 while held.
			dragAreaCol.a = 0.7f + Mathf.Sin(elap * 10) * 0.3f; 
			dragAreaFill.color = dragAreaCol;
		}
	}
	
	public override void OnTouchUp(int index, Vector2 p, TapType tap){
		if(!isHolding) return;
		base.OnTouchUp(index, p, tap);
		
		Vector3 tar = xUIBase.inst.guicamera.ScreenToWorldPoint(p);		
		p.x = tar.x;
		p.y = tar.y;
		dragVec = p - startDragPos;	
		dragDist = dragVec.magnitude;
		dragVec.Normalize();		
		
		dragAnchor.gameObject.SetActive(false);
		dragHold.gameObject.SetActive(false);
		// The length is capped after normalizing, so the direction is kept.
		if(dragDist>maxPull){
			dragDist = maxPull;
		}
		dragAreaOffset.x = -1;
		dragAreaFillMat.SetTextureOffset("_MainTex", dragAreaOffset);
		
	}
	
	public override void OnTouchMove(int index, Vector2 p){
		if(!isHolding) return;
		base.OnTouchMove(index, p);
		
		Vector3 tar = xUIBase.inst.guicamera.ScreenToWorldPoint(p);	
		p.x = tar.x;
		p.y = tar.y;
		dragHold.transform.position = p;
		
		dragVec = p - startDragPos;	
		dragDist = dragVec.magnitude;
		dragVec.Normalize();
		if( dragDist > maxPull ){
			dragHold.transform.position = startDragPos + dragVec * maxPull;	
			dragDist = maxPull;		
		}
		
		// For example, with maxPull 400, a pull of 100 gives pPer 0.25, offset x -0.75 and local x
		// -300. A full pull gives 0.
		float pPer = dragDist / maxPull;
		dragAreaOffset.y = 0;
		dragAreaOffset.x = -(1-pPer);
		dragAreaPos.y = dragAreaPos.z = 0;
		dragAreaPos.x = 400 * dragAreaOffset.x;
		dragAreaFill.transform.localPosition = dragAreaPos;
		dragAreaFillMat.SetTextureOffset("_MainTex", dragAreaOffset);
		
		
		// The drag is mapped onto the xz plane. Cross(right, (x,0,y)) has y equal to -dragVec.y,
		// so cp.y < 0 means the pull points above the axis.
		Vector3 g = new Vector3(dragVec.x, 0, dragVec.y);
		float ang = Vector3.Angle(Vector3.right, g);
		
		Vector3 cp = Vector3.Cross (Vector3.right, g);
		
		if(ang > maxAngle){
			float rang = maxAngle * Mathf.PI / 180;
			// The x offset is kept, and y becomes dx * tan(maxAngle). With maxAngle 40 and dx 100,
			// posX is 130.5 and the hold lands at (100, 83.9) from the start.
			float posX = (p.x-startDragPos.x) / Mathf.Cos(rang);

			if(cp.y<0){
				p = startDragPos + new Vector2(Mathf.Cos(rang) * posX, Mathf.Sin(rang) * posX);	
				dragHold.transform.position = p;
				dragVec = p - startDragPos;	
				dragDist = dragVec.magnitude;
				dragVec.Normalize();
			}else{
				p = startDragPos + new Vector2(Mathf.Cos(rang) * posX, -Mathf.Sin(rang) * posX);	
				dragHold.transform.position = p;
				dragVec = p - startDragPos;	
				dragDist = dragVec.magnitude;
				dragVec.Normalize();
			}
		}
	}

}
