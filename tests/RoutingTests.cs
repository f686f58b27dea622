/*
 * Checks how xUIBase routes gesture events to the control under the finger. Probe controls record
 * each event they receive as a string in log. Host helpers raise down, drag and up events at
 * screen points, and the tests compare the recorded sequence. The cases cover depth order, how an
 * up is classed, hold states, drag-out cancelling and switching routing off. Menu subclasses
 * xUIBase only to expose DisableDrag, GetCenterOnAspect and TweenShutters to the tests.
 */
using UnityEngine;
using Xunit;

public class Menu : xUIBase
{
	public void Stop() { DisableDrag(); }
	public int Center(float w, float h, float aspect, out float margin) { return GetCenterOnAspect(w, h, aspect, out margin); }
	public void Shutters(float v, bool open) { TweenShutters(v, open, 0, 0.3f); }
}

public class RoutingTests : Host
{
	[Fact]
	public void DownDragUpAndHoldReachTheControlUnderTheFinger() {
		UIBase();
		Probe p = Control<Probe>("probe", 0, 0, 100, 100);
		Down(0, 0);
		// Raising ChargeStart while the finger is down reaches the control as hold state 0.
		Gesture.RaiseChargeStart(new ChargedInfo(0));
		Drag(0, 0, 30, 0);
		// The 30-pixel drag delivers five move events, and the up is then classed as DRAG.
		Up(30, 0);
		Assert.Equal(new[] { "down", "hold 0", "move", "move", "move", "move", "move", "up DRAG" }, p.log);
	}

	[Fact]
	public void TheNearestEnabledControlTakesTheTouch() {
		UIBase();
		Probe back = Control<Probe>("back", 0, 0, 100, 100, 0);
		// Both controls cover the same spot, and front sits at z -10, nearer the camera, so it
		// takes the tap; a TAP up is followed by a separate tap event.
		Probe front = Control<Probe>("front", 0, 0, 100, 100, -10);
		Tap(0, 0);
		Assert.Equal(new[] { "down", "up TAP", "tap" }, front.log);
		Assert.Empty(back.log);
		front.enabled = false;
		Tap(0, 0);
		Assert.Equal(new[] { "down", "up TAP", "tap" }, back.log);
		// A tap at x 200 is outside both controls, so back's log keeps its three entries.
		Tap(200, 0);
		Assert.Equal(3, back.log.Count);
	}

	[Fact]
	public void TheUpIsClassifiedByTimeAndDragLength() {
		UIBase();
		Probe p = Control<Probe>("probe", 0, 0, 100, 100);
		// Down and up in the same frame give MISSTAP, and 20 frames between them give LONGTAP.
		// Moving back and forth by 4 pixels gives DRAG, even though the net move is small.
		Gesture.RaiseTouchDown(0, Screen(0, 0));
		Gesture.RaiseTouchUp(0, Screen(0, 0));
		Down(0, 0);
		Frames(20);
		Up(0, 0);
		Down(0, 0);
		Gesture.RaiseTouch(Screen(4, 0));
		Gesture.RaiseTouch(Screen(0, 0));
		Gesture.RaiseTouch(Screen(4, 0));
		Up(4, 0);
		Assert.Equal(new[] { "down", "up MISSTAP", "down", "up LONGTAP", "down", "up DRAG" }, p.log);
	}

	[Fact]
	public void HoldStatesOneAndTwoAreSkippedWhileDragging() {
		UIBase();
		Probe p = Control<Probe>("probe", 0, 0, 100, 100);
		Down(0, 0);
		Gesture.RaiseChargeStart(new ChargedInfo(0));
		Gesture.RaiseCharging(new ChargedInfo(0));
		Gesture.RaiseChargeEnd(new ChargedInfo(0));
		// Once dragging starts, later charging and charge-end events are not passed on, so hold 1
		// and hold 2 appear only once.
		Gesture.RaiseDraggingStart(new DragInfo(0, Screen(0, 0)));
		Gesture.RaiseCharging(new ChargedInfo(0));
		Gesture.RaiseChargeEnd(new ChargedInfo(0));
		Assert.Equal(new[] { "down", "hold 0", "hold 1", "hold 2" }, p.log);
	}

	[Fact]
	public void ADragOutSidewaysDropsACancellingControl() {
		UIBase();
		Probe p = Control<Probe>("probe", 0, 0, 100, 100);
		p.cancelOnDragOut = true;
		Down(0, 0);
		// A straight drag down by 200 keeps the control, but the sideways drag after it drops the
		// control, so no further moves and no up reach the log.
		Drag(0, 0, 0, 200, 2);
		Assert.Equal(new[] { "down", "move", "move" }, p.log);
		Drag(0, 200, 200, 200, 2);
		Up(200, 200);
		Assert.Equal(new[] { "down", "move", "move" }, p.log);
	}

	[Fact]
	public void DisableDragStopsTheRouting() {
		Menu m = Make("menu").AddComponent<Menu>();
		m.guicamera = Make("cam").AddComponent<Camera>();
		m.EnableDrag();
		Probe p = Control<Probe>("probe", 0, 0, 100, 100);
		Tap(0, 0);
		// After Stop calls DisableDrag, the second tap reaches nothing and isDraggable is false.
		// Re-enabling the menu and then destroying it also leaves the third tap unrouted.
		m.Stop();
		Tap(0, 0);
		Assert.False(m.isDraggable);
		m.EnableDrag();
		Object.Destroy(m.gameObject);
		Tap(0, 0);
		Assert.Equal(new[] { "down", "up TAP", "tap" }, p.log);
	}

	[Fact]
	public void CenterOnAspectAndShutterFade() {
		GameObject[] shutters = { Make("s0"), Make("s1"), Make("s2") };
		shutters[1].AddComponent<exSprite>();
		shutters[2].AddComponent<exSprite>();
		GameObject go = Make("menu");
		go.SetActive(false);
		Menu m = go.AddComponent<Menu>();
		m.shutters = shutters;
		go.SetActive(true);

		float margin;
		// Worked cases with aspect 1.5. A 1200 by 600 screen is wider than 900 by 600, so the call
		// returns 1 with margin (1200 - 900) / 2 = 150. A 600 by 600 screen is taller, so it
		// returns 2 with margin (600 - 600 / 1.5) / 2 = 100. A 900 by 600 screen matches exactly
		// and returns 0.
		Assert.Equal(1, m.Center(1200, 600, 1.5f, out margin));
		Assert.Equal(150, margin);
		Assert.Equal(2, m.Center(600, 600, 1.5f, out margin));
		Assert.Equal(100, margin);
		Assert.Equal(0, m.Center(900, 600, 1.5f, out margin));

		// Shutter s0 has no exSprite, so the tween has to cope with a shutter that lacks one. At
		// 0.15, half of the 0.3 passed in, opening gives alpha 0.5; at 0.6, past that value,
		// closing leaves alpha at 1.
		m.Shutters(0.15f, true);
		Assert.Equal(0.5f, shutters[2].GetComponent<exSprite>().color.a, 3);
		m.Shutters(0.6f, false);
		Assert.Equal(1f, shutters[1].GetComponent<exSprite>().color.a);
	}
}
