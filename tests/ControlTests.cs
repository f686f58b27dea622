/*
 * xUnit tests that build each control in a fresh scene through Host's helpers, move a finger by
 * raising Gesture events with frames stepped between, and check what the control leaves behind:
 * its scale, one-shot sound objects, values, sprite widths, text and callback arguments. Controls
 * that need setting up are built inactive, given their parts and fields, then switched on, so
 * their scripts wake with everything in place. Tests that touch call UIBase first; the gauge tests
 * call no UIBase and drive the gauge only through its methods and frames.
 */
using UnityEngine;
using Xunit;

public class ButtonTests : Host
{
	[Fact]
	public void ATapPlaysTheSoundAndBouncesBackToTheBaseScale() {
		UIBase();
		SoundBank(2);
		xUIButton b = Control<xUIButton>("button", 0, 0, 100, 50);
		Down(0, 0);
		Frames(3);
		// Only the touch up is raised, with no drag end and no frame after it, so the scale read
		// next is what the release itself leaves.
		Gesture.RaiseTouchUp(0, Screen(0, 0));
		Assert.Equal(0.9f, b.transform.localScale.x, 4);
		Assert.Equal(1, OneShots());
		// 31 frames is about half a second at 1/60 s.
		Frames(31);
		Assert.Equal(1f, b.transform.localScale.x, 4);
	}

	[Fact]
	public void PushShrinksLessAndEndsSooner() {
		UIBase();
		SoundBank(2);
		xUIButton b = Control<xUIButton>("button", 0, 0, 100, 50);
		b.transform.localScale = new Vector3(2, 2, 2);
		GameObject go = b.gameObject;
		// The object is switched off while its button is swapped, so the new button wakes only
		// after anim and SSE are set; the scale of 2 set beforehand is the base it must return to.
		go.SetActive(false);
		Object.Destroy(b);
		b = go.AddComponent<xUIButton>();
		b.anim = BUTTON_ANIM.PUSH;
		b.SSE = -1;
		go.SetActive(true);
		Down(0, 0);
		Frames(3);
		Gesture.RaiseTouchUp(0, Screen(0, 0));
		// With SSE at -1 no one-shot object may appear, and the scale must be back at 2 within 4
		// frames, against 31 for the default animation above.
		Assert.Equal(1.7f, b.transform.localScale.x, 4);
		Assert.Equal(0, OneShots());
		Frames(4);
		Assert.Equal(2f, b.transform.localScale.x, 4);
	}

	[Fact]
	public void TapsDuringTheAnimationAreSwallowedUnlessMashingIsAllowed() {
		UIBase();
		SoundBank(2);
		xUIButton b = Control<xUIButton>("button", 0, 0, 100, 50);
		// Each Tap takes five frames, so the second starts well inside the 31 frames the first
		// one's animation lasts.
		Tap(0, 0);
		Tap(0, 0);
		Assert.Equal(1, OneShots());
		b.AllowMash = true;
		Tap(0, 0);
		Assert.Equal(2, OneShots());
	}

	[Fact]
	public void DimDisableGreysAndBlocksTaps() {
		UIBase();
		SoundBank(2);
		xUIButton b = Control<xUIButton>("button", 0, 0, 100, 50);
		b.DimDisable();
		Tap(0, 0);
		Assert.Equal(0, OneShots());
		// Exact comparisons: 0.3 for the red channel and an untouched scale of 1.
		Assert.Equal(0.3f, b.GetComponent<exSprite>().color.r);
		Assert.Equal(1f, b.transform.localScale.x);
	}
}

public class SwitchTests : Host
{
	[Fact]
	public void ATapTurnsItOnRecoloursAndRaisesOnSwitch() {
		UIBase();
		xUISwitch s = Control<xUISwitch>("switch", 0, 0, 50, 50);
		s.OnColor = Color.white; s.OffColor = Color.black;
		s.SwitchGroupID = 3; s.actionProperty = "sound";
		string got = null;
		s.OnSwitch = (g, a) => got = g + a;
		Tap(0, 0);
		Assert.True(s.SwitchOn);
		Assert.Equal(1f, s.sprite.color.r);
		// The two arguments arrive as group id then action, giving "3sound".
		Assert.Equal("3sound", got);
	}

	[Fact]
	public void OnlyAToggleTurnsOffAgain() {
		UIBase();
		xUISwitch s = Control<xUISwitch>("switch", 0, 0, 50, 50);
		s.OnColor = Color.white; s.OffColor = Color.black;
		int raised = 0;
		s.OnSwitch = (g, a) => raised++;
		Tap(0, 0);
		// Without canToggle the second tap neither turns it off nor raises OnSwitch again.
		Tap(0, 0);
		Assert.True(s.SwitchOn);
		Assert.Equal(1, raised);
		s.canToggle = true;
		Tap(0, 0);
		Assert.False(s.SwitchOn);
		Assert.Equal(0f, s.sprite.color.r);
		Assert.Equal(2, raised);
	}
}

public class SliderTests : Host
{
	/// <summary>
	/// Both start at -1, outside the 0 to 100 range, so a callback that never runs cannot pass;
	/// xUnit makes a new instance per test, so they start over each time.
	/// </summary>
	float changed = -1, released = -1;

	// A 200 wide track from x = 0, valued 0 to 100, with its puck at the start.
	xUISlider Slider(bool vertical = false) {
		GameObject go = Make("slider");
		go.SetActive(false);
		Sprite<exSpriteBorder>("col", go.transform, 0, 0, 200, 10);
		Sprite<exSpriteBorder>("waku", go.transform, 0, 0, 200, 10);
		Sprite<exSprite>("lim", go.transform, 0, 0, 4, 20);
		Text("tnum", go.transform);
		GameObject puck = Make("puck", go.transform);
		// The puck's box is 20 square and sits 10 nearer the camera, which stands at z -100.
		Box(puck, 20, 20, -10);
		xUISlider s = go.AddComponent<xUISlider>();
		s.puck = puck.AddComponent<xUITouchable>();
		s.MaxValue = 100;
		s.isVertical = vertical;
		go.SetActive(true);
		// The callbacks are set after activation, so nothing done during waking reaches them.
		s.OnSliderChanged = v => changed = v;
		s.OnSliderUp = v => released = v;
		return s;
	}

	[Fact]
	public void DraggingThePuckSetsTheValue() {
		UIBase();
		xUISlider s = Slider();
		Down(0, 0);
		Drag(0, 0, 100, 0);
		Up(100, 0);
		// The finger moved 100 of the 200-unit track, half of the 0 to 100 range, so the value is
		// 50, the puck and the fill width are at 100 and the number shows "50".
		Assert.Equal(50f, s.value, 3);
		Assert.Equal(100f, s.puck.transform.localPosition.x, 3);
		Assert.Equal(100f, s.transform.Find("col").GetComponent<exSpriteBorder>().width, 3);
		Assert.Equal("50", s.tnum.text);
		Assert.Equal(50f, changed, 3);
		Assert.Equal(50f, released, 3);
	}

	[Fact]
	public void ThePuckStopsAtTheEndsAndAtTheLimit() {
		UIBase();
		xUISlider s = Slider();
		Down(0, 0);
		// A finger past either end leaves the value at 100, then at 0 when dragged back past the
		// start.
		Drag(0, 0, 300, 0);
		Assert.Equal(100f, s.value, 3);
		Drag(300, 0, -100, 0);
		Up(-100, 0);
		Assert.Equal(0f, s.value, 3);

		s.SetLimit(30);
		Assert.True(s.transform.Find("lim").gameObject.activeSelf);
		// A limit of 30 out of 100 places the marker at 30 / 100 x 200 = 60.
		Assert.Equal(60f, s.transform.Find("lim").localPosition.x, 3);
		Down(0, 0);
		Drag(0, 0, 150, 0);
		Up(150, 0);
		// The finger goes to 150, but the value stops at the limit of 30 and the puck at 60.
		Assert.Equal(30f, s.value, 3);
		Assert.Equal(60f, s.puck.transform.localPosition.x, 3);
	}

	[Fact]
	public void AVerticalSliderFollowsTheFingerDown() {
		UIBase();
		xUISlider s = Slider(true);
		Down(0, 0);
		Drag(0, 0, 0, -50);
		Up(0, -50);
		// Moving 50 down gives 25, the same half unit of value per unit of track as the horizontal
		// case, with downward counting up.
		Assert.Equal(25f, s.value, 3);
	}

	[Fact]
	public void InitValueAndResetMinMax() {
		UIBase();
		xUISlider s = Slider();
		s.ResetMinMax(10, 20);
		s.InitValue(15);
		Assert.Equal(15f, s.value, 3);
		// With the range 10 to 20, the value 15 is halfway: (15 - 10) / (20 - 10) x 200 = 100.
		Assert.Equal(100f, s.puck.transform.localPosition.x, 3);
	}
}

public class GaugeTests : Host
{
	xUIGauge Gauge() {
		GameObject go = Make("gauge");
		go.SetActive(false);
		Box(go, 200, 20);
		Sprite<exSpriteBorder>("col", go.transform, 0, 0, 200, 10);
		Sprite<exSpriteBorder>("col2", go.transform, 0, 0, 200, 10);
		Sprite<exSpriteFont>("num", go.transform, 0, 0, 20, 10);
		Sprite<exSpriteFont>("maxnum", go.transform, 0, 0, 20, 10);
		xUIGauge g = go.AddComponent<xUIGauge>();
		g.MaxValue = 100;
		go.SetActive(true);
		return g;
	}

	static exSpriteBase Part(xUIGauge g, string name) { return g.transform.Find(name).GetComponent<exSpriteBase>(); }

	[Fact]
	public void TheBarStepsOneUnitAFrameTowardTheValue() {
		xUIGauge g = Gauge();
		// The value starts at the maximum of 100 and moves one unit a frame, so after 3 frames it
		// shows 97 and the bar is 97 x 2 = 194 wide.
		g.SetValue(95);
		Frames(3);
		Assert.Equal(194f, Part(g, "col").width, 3);
		Assert.Equal("97", ((exSpriteFont)Part(g, "num")).text);
		Assert.Equal(":100", ((exSpriteFont)Part(g, "maxnum")).text);
		Frames(5);
		// Two more frames reach 95, and it stays there: 95 x 2 = 190.
		Assert.Equal(190f, Part(g, "col").width, 3);
		g.AnimateBar = false;
		g.SetValue(30);
		Frames(1);
		// With AnimateBar off, the bar jumps straight to 30 x 2 = 60.
		Assert.Equal(60f, Part(g, "col").width, 3);
	}

	[Fact]
	public void UnderOneTheBarHides() {
		xUIGauge g = Gauge();
		g.InitValue(0.5f);
		Assert.False(Part(g, "col").gameObject.activeSelf);
		g.InitValue(40);
		Assert.True(Part(g, "col").gameObject.activeSelf);
		g.SetMaxValue(80);
		// Changing the maximum to 80 rescales the bar: 40 / 80 x 200 = 100.
		Assert.Equal(100f, Part(g, "col").width, 3);
	}

	[Fact]
	public void TheSecondBarShowsClampedAndHidesAtZero() {
		xUIGauge g = Gauge();
		Assert.False(Part(g, "col2").gameObject.activeSelf);
		g.SetValue2(50);
		Assert.True(Part(g, "col2").gameObject.activeSelf);
		Assert.Equal(100f, Part(g, "col2").width, 3);
		g.SetValue2(500);
		// 500 is clamped to the full 200-unit track, and 0 hides the bar again.
		Assert.Equal(200f, Part(g, "col2").width, 3);
		g.SetValue2(0);
		Assert.False(Part(g, "col2").gameObject.activeSelf);
	}
}

public class PullSpringTests : Host
{
	xUIPullSpring Spring() {
		GameObject go = Make("spring");
		go.SetActive(false);
		Box(go, 800, 600);
		xUIPullSpring s = go.AddComponent<xUIPullSpring>();
		s.dragAnchor = Sprite<exSprite>("anchor", go.transform, 0, 0, 10, 10);
		s.dragHold = Sprite<exSprite>("hold", go.transform, 0, 0, 10, 10);
		s.dragArea = Sprite<exSprite>("area", go.transform, 0, 0, 400, 10);
		s.dragAreaFill = Sprite<exSprite>("fill", go.transform, 0, 0, 400, 10);
		s.dragAreaFill.gameObject.AddComponent<Renderer>().sharedMaterial = new Material("fill");
		// The start point is at (-100, 0), with 30 passed alongside it.
		s.SetTouchPosition(Make("start", go.transform, -100, 0).transform, 30);
		go.SetActive(true);
		return s;
	}

	[Fact]
	public void APullFromTheAnchorLeavesItsDirectionAndLength() {
		UIBase();
		xUIPullSpring s = Spring();
		// (-90, 10) is about 14.1 from the start point, within 30, so the hold shows and the
		// anchor stays at the start point.
		Down(-90, 10);
		Assert.True(s.dragHold.gameObject.activeSelf);
		Assert.Equal(new Vector3(-100, 0, 0), s.dragAnchor.transform.position);
		Drag(-90, 10, 200, 0);
		Assert.Equal(new Vector3(200, 0, 0), s.dragHold.transform.position);
		// The hold follows the finger, and the length is 200 - (-100) = 300.
		Assert.Equal(300f, s.dragDist, 3);
		Up(200, 0);
		Assert.Equal(new Vector2(1, 0), s.dragVec);
		Assert.Equal(300f, s.dragDist, 3);
		Assert.False(s.dragHold.gameObject.activeSelf);
	}

	[Fact]
	public void APullIsClampedToMaxPullAndMaxAngle() {
		UIBase();
		xUIPullSpring s = Spring();
		Down(-100, 0);
		Drag(-100, 0, 400, 0);
		// The finger is 500 from the anchor, but the hold stops at 400, at x = 300.
		Assert.Equal(new Vector3(300, 0, 0), s.dragHold.transform.position);
		Assert.Equal(400f, s.dragDist, 3);
		Drag(400, 0, 0, 100);
		float tan40 = Mathf.Sin(40 * Mathf.PI / 180) / Mathf.Cos(40 * Mathf.PI / 180);
		// Relative to the anchor the finger is at (100, 100), 45 degrees off the axis; the hold
		// keeps x at 0 and turns back to 40 degrees, so y = 100 x tan 40, about 83.9.
		Assert.Equal(100f * tan40, s.dragHold.transform.position.y, 2);
		Assert.Equal(0f, s.dragHold.transform.position.x, 2);
		Drag(0, 100, 0, -100);
		Assert.Equal(-100f * tan40, s.dragHold.transform.position.y, 2);
		Up(500, 0);
		// The release point is 600 from the anchor, but the length kept is still the 400 cap.
		Assert.Equal(400f, s.dragDist, 3);
	}

	[Fact]
	public void ATouchOutsideTheRadiusIsIgnored() {
		UIBase();
		xUIPullSpring s = Spring();
		// (0, 0) is 100 from the start point, beyond 30, so the whole drag is ignored.
		Down(0, 0);
		Drag(0, 0, 200, 0);
		Up(200, 0);
		Assert.False(s.isHolding);
		Assert.False(s.dragHold.gameObject.activeSelf);
		Assert.Equal(0f, s.dragDist);
	}
}
