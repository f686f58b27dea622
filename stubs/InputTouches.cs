// Stand-in for the InputTouches gesture package: its events, and Raise methods through which the
// host (a test or the example, playing the finger) fires each one.
using UnityEngine;

public class DragInfo
{
	public int index;
	public Vector2 pos;

	public DragInfo(int index, Vector2 pos) { this.index = index; this.pos = pos; }
}

public class ChargedInfo
{
	public int index;

	public ChargedInfo(int index) { this.index = index; }
}

public class PinchInfo
{
}

public static class Gesture
{
	public delegate void TouchHandler(int index, Vector2 pos);
	public delegate void PosHandler(Vector2 pos);
	public delegate void DragHandler(DragInfo info);
	public delegate void ChargeHandler(ChargedInfo info);
	public delegate void PinchHandler(PinchInfo info);

	public static event TouchHandler onTouchDownE;
	public static event TouchHandler onTouchUpE;
	public static event PosHandler onTouchE;
	public static event DragHandler onDraggingStartE;
	public static event DragHandler onDraggingE;
	public static event DragHandler onDraggingEndE;
	public static event ChargeHandler onChargeStartE;
	public static event ChargeHandler onChargingE;
	public static event ChargeHandler onChargeEndE;
	public static event PinchHandler onPinchE;

	public static void RaiseTouchDown(int index, Vector2 pos) { if(onTouchDownE != null) onTouchDownE(index, pos); }
	public static void RaiseTouchUp(int index, Vector2 pos) { if(onTouchUpE != null) onTouchUpE(index, pos); }
	public static void RaiseTouch(Vector2 pos) { if(onTouchE != null) onTouchE(pos); }
	public static void RaiseDraggingStart(DragInfo info) { if(onDraggingStartE != null) onDraggingStartE(info); }
	public static void RaiseDragging(DragInfo info) { if(onDraggingE != null) onDraggingE(info); }
	public static void RaiseDraggingEnd(DragInfo info) { if(onDraggingEndE != null) onDraggingEndE(info); }
	public static void RaiseChargeStart(ChargedInfo info) { if(onChargeStartE != null) onChargeStartE(info); }
	public static void RaiseCharging(ChargedInfo info) { if(onChargingE != null) onChargingE(info); }
	public static void RaiseChargeEnd(ChargedInfo info) { if(onChargeEndE != null) onChargeEndE(info); }
	public static void RaisePinch(PinchInfo info) { if(onPinchE != null) onPinchE(info); }

	internal static void Reset() {
		onTouchDownE = null; onTouchUpE = null; onTouchE = null;
		onDraggingStartE = null; onDraggingE = null; onDraggingEndE = null;
		onChargeStartE = null; onChargingE = null; onChargeEndE = null; onPinchE = null;
	}
}
