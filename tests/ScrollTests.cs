/*
 * Builds a list with a border, a collider, a canvas of items, a scrollbar, a puck and a down_clip
 * marker, then adds xUIScroll. The tests check how drags, flicks, ticks and direct calls move the
 * canvas. The scroll range is content length minus view length: ten items 80 long and 90 apart
 * span 890, so a 300-tall view scrolls 590 and a 200-wide view scrolls 690. The puck's length is
 * the view length squared over the content length, and it travels view minus puck, scaled by
 * offset over range.
 */
using UnityEngine;
using Xunit;

public class ScrollTests : Host
{
	// A 200 x 300 view with its top left at the origin; items 80 long, 90 apart, from 0 along the axis.
	xUIScroll List(bool vertical, int items, bool cancelOnDragOut = false, float tickSize = 0) {
		GameObject go = Make("list");
		go.SetActive(false);
		exSpriteBorder border = go.AddComponent<exSpriteBorder>();
		border.width = 200; border.height = 300;
		BoxCollider box = Box(go, 200, 300);
		// The collider is centred at (100, -150), so it covers the view down and to the right of
		// its top left corner at the origin.
		box.center = new Vector3(100, -150, 0);
		GameObject canvas = Make("canvas", go.transform);
		for(int i = 0; i < items; i++) {
			if(vertical) Sprite<exSprite>("item" + i, canvas.transform, 100, -40 - 90 * i, 180, 80);
			else Sprite<exSprite>("item" + i, canvas.transform, 40 + 90 * i, -150, 80, 280);
		}
		Sprite<exSpriteBorder>("scrollbar", go.transform, 0, 0, 8, 300);
		Sprite<exSpriteBorder>("puck", go.transform, 0, 0, 8, 300);
		// down_clip marks the bottom edge, and AdjustSize later moves it along with the view.
		Make("down_clip", go.transform, 0, -300);
		xUIScroll s = go.AddComponent<xUIScroll>();
		s.scrollBarType = vertical ? ScrollBarPosition.RIGHT : ScrollBarPosition.TOP;
		s.CancelOnDragOut = cancelOnDragOut;
		s.tickSize = tickSize;
		// The settings are made while the list is inactive, so the scroller starts with them.
		go.SetActive(true);
		return s;
	}

	static float Y(xUIScroll s) { return s.canvas.transform.localPosition.y; }
	static float X(xUIScroll s) { return s.canvas.transform.localPosition.x; }
	static Transform Puck(xUIScroll s) { return s.transform.Find("puck"); }

	[Fact]
	public void ADragMovesTheListAndAFlickCarriesItOn() {
		UIBase();
		xUIScroll s = List(true, 10);
		// The puck height is 300 * 300 / 890, about 101.
		Assert.Equal(300f * 300 / 890, Puck(s).GetComponent<exSpriteBorder>().height, 2);
		Down(100, -250);
		Drag(100, -250, 100, -50);
		// Dragging up by 200 moves the canvas up by exactly 200.
		Assert.Equal(200f, Y(s), 3);
		Assert.Equal(200f, s.scrollMoved, 3);
		Assert.Equal(-(300 - 300f * 300 / 890) * 200 / 590, Puck(s).localPosition.y, 2);
		Up(100, -50);
		Frames(60);
		Assert.True(s.isScrollIdle());
		// The release carries the list on past 230, but it stays inside the 590 range.
		Assert.InRange(Y(s), 230, 300);
	}

	[Fact]
	public void PastAnEndItStopsAtTheMarginAndSpringsBack() {
		UIBase();
		xUIScroll s = List(true, 10);
		Down(100, -290);
		// This drag of 790 goes past the 590 end, but the canvas stops 50 beyond it at 640; 31
		// frames after release it has sprung back to 590.
		Drag(100, -290, 100, 500, 10);
		Assert.Equal(640f, Y(s), 3);
		Up(100, 500);
		Frames(31);
		Assert.Equal(590f, Y(s), 3);
		Assert.Equal(590f, s.scrollMoved, 3);

		Down(100, -10);
		Drag(100, -10, 100, -900, 10);
		// A drag down of 890 from 590 stops 50 past the top at -50, and the list then springs back
		// to 0.
		Assert.Equal(-50f, Y(s), 3);
		Up(100, -900);
		Frames(31);
		Assert.Equal(0f, Y(s), 3);
	}

	[Fact]
	public void AHorizontalListScrollsLeftAndSpringsBack() {
		UIBase();
		xUIScroll s = List(false, 10);
		Assert.Equal(200f * 200 / 890, Puck(s).GetComponent<exSpriteBorder>().width, 2);
		Down(190, -150);
		Drag(190, -150, 40, -150);
		// Horizontal lists move the canvas left, so the offset is negative: a drag of 150 to the
		// left gives x -150.
		Assert.Equal(-150f, X(s), 3);
		Up(40, -150);
		Frames(60);
		Assert.InRange(X(s), -300, -160);
		Down(10, -150);
		Drag(10, -150, 400, -150, 10);
		Assert.Equal(50f, X(s), 3);
		Up(400, -150);
		Frames(31);
		Assert.Equal(0f, X(s), 3);
	}

	[Fact]
	public void AHorizontalRangeRunsFromZeroAndIsEmptyWithoutItems() {
		xUIScroll s = List(false, 10);
		// Shifting every item 100 to the right makes the content span 990 from zero, so the puck
		// shrinks to 200 * 200 / 990. With all items inactive there is nothing to scroll, and the
		// puck is hidden.
		foreach(Transform item in s.canvas.transform) item.localPosition += new Vector3(100, 0, 0);
		s.Calc();
		Assert.Equal(200f * 200 / 990, Puck(s).GetComponent<exSpriteBorder>().width, 2);
		foreach(Transform item in s.canvas.transform) item.gameObject.SetActive(false);
		s.Calc();
		Assert.False(Puck(s).gameObject.activeSelf);
	}

	[Fact]
	public void ContentThatFitsHidesTheBarsAndLocks() {
		UIBase();
		xUIScroll s = List(true, 3);
		// Three items span 260, which fits in 300, so both bars hide and a drag leaves y at 0.
		Assert.False(Puck(s).gameObject.activeSelf);
		Assert.False(s.transform.Find("scrollbar").gameObject.activeSelf);
		Down(100, -250);
		Drag(100, -250, 100, -50);
		Up(100, -50);
		Frames(10);
		Assert.Equal(0f, Y(s));
	}

	[Fact]
	public void AFlickSettlesOnTheNextTick() {
		UIBase();
		xUIScroll s = List(false, 10, false, 230);
		// Ticks are 230 apart over a 690 range; maxTick is 4, and indices 0 to 3 sit at 0, -230,
		// -460 and -690.
		Assert.Equal(4, s.maxTick);
		int changed = -1;
		s.OnTickChanged = t => changed = t;
		Down(150, -150);
		// A 60-pixel flick to the left settles on the next tick, at -230, and OnTickChanged
		// reports 1.
		Drag(150, -150, 90, -150, 2);
		Up(90, -150);
		Frames(30);
		Assert.Equal(-230f, X(s), 3);
		Assert.Equal(1, changed);
		Assert.Equal(1, s.GetTickIndex());

		s.MoveTick(1);
		Frames(30);
		Assert.Equal(2, s.GetTickIndex());
		s.MoveTick(1);
		Frames(30);
		// MoveTick past index 3 stays on the last tick, at -690.
		s.MoveTick(1);
		Frames(30);
		Assert.Equal(3, s.GetTickIndex());
		Assert.Equal(-690f, X(s), 3);
		s.MoveTick(-1);
		Frames(30);
		Assert.Equal(2, changed);
	}

	[Fact]
	public void SetTickIndexJumpsOrAnimates() {
		xUIScroll s = List(false, 10, false, 230);
		int changed = -1;
		s.OnTickChanged = t => changed = t;
		// Without animation, SetTickIndex jumps straight to -460 and fires OnTickChanged.
		s.SetTickIndex(2);
		Assert.Equal(-460f, X(s), 3);
		Assert.Equal(2, changed);
		Assert.Equal(2, s.GetTickIndex());
		// With animation the canvas is still between ticks after 15 frames and arrives by 35
		// frames, updating scrollMoved as well.
		s.SetTickIndex(1, true);
		Frames(15);
		Assert.InRange(X(s), -460, -230.5f);
		Frames(20);
		Assert.Equal(-230f, X(s), 3);
		Assert.Equal(-230f, s.scrollMoved, 3);
		Assert.Equal(1, changed);
	}

	[Fact]
	public void ScrollToResetClearAdjustAndVisibility() {
		xUIScroll s = List(true, 10);
		GameObject last = s.canvas.transform.Find("item9").gameObject;
		Assert.True(s.itemIsVisible(s.canvas.transform.Find("item0").gameObject));
		Assert.False(s.itemIsVisible(last));
		// ScrollTo clamps 1000 to the 590 end, which puts the puck at the bottom of its travel and
		// brings item9 into view.
		s.ScrollTo(1000);
		Assert.Equal(590f, Y(s), 3);
		Assert.Equal(-(300 - 300f * 300 / 890), Puck(s).localPosition.y, 2);
		Assert.True(s.itemIsVisible(last));
		s.ScrollTo(300);
		Assert.Equal(300f, Y(s), 3);
		s.ResetCanvasScroll();
		Assert.Equal(0f, Y(s));
		// ResetCanvasScroll also sets the canvas z to -3.
		Assert.Equal(-3f, s.canvas.transform.localPosition.z);

		// Growing the height by 100 makes the view 400 tall; the collider centre moves to -200 to
		// keep its top at the origin, and down_clip follows to -400.
		s.AdjustSize(0, 100);
		BoxCollider box = s.GetComponent<BoxCollider>();
		Assert.Equal(400f, box.size.y);
		Assert.Equal(-200f, box.center.y);
		Assert.Equal(-400f, s.transform.Find("down_clip").localPosition.y);
		Assert.Equal(400f, s.GetComponent<exSpriteBorder>().height);

		s.ClearCanvasData();
		Assert.Equal(0, s.canvas.transform.childCount);
		// SetActiveState(false) deactivates the list and leaves it idle.
		s.SetActiveState(false);
		Assert.False(s.gameObject.activeSelf);
		Assert.True(s.isScrollIdle());
	}

	[Fact]
	public void AScrollerBehindANonBarrierControlMovesToo() {
		UIBase();
		xUIScroll s = List(true, 10);
		// The probe's collider sits at z -10, in front of the list, so it takes the touch first;
		// because it is not a barrier, the drag also moves the scroller behind it.
		Probe p = Sprite<exSprite>("item0", s.canvas.transform, 0, 0, 1, 1).gameObject.AddComponent<Probe>();
		Box(p.gameObject, 180, 80, -10).center = new Vector3(100, -40, -10);
		Down(100, -40);
		Drag(100, -40, 100, 60);
		Up(100, 60);
		Assert.Equal(new[] { "down", "move", "move", "move", "move", "move", "up DRAG" }, p.log);
		Assert.True(Y(s) >= 100);

		s.ResetCanvasScroll();
		// As a barrier the probe keeps the drag to itself, and the list stays at 0.
		p.isBarrier = true;
		Down(100, -40);
		Drag(100, -40, 100, 60);
		Up(100, 60);
		Assert.Equal(0f, Y(s));
	}

	[Fact]
	public void ADragOutOfACancellingControlReleasesTheScrollerUnderIt() {
		UIBase();
		xUIScroll s = List(true, 10);
		GameObject item = Sprite<exSprite>("item0", s.canvas.transform, 0, 0, 1, 1).gameObject;
		Box(item, 180, 80, -10).center = new Vector3(100, -40, -10);
		item.AddComponent<Probe>().cancelOnDragOut = true;
		Down(100, -40);
		// The first drag is vertical. The sideways drag out of the cancelling item releases the
		// scroller, so isHolding is false, and a later drag on another control leaves the list
		// still.
		Drag(100, -40, 100, 0, 2);
		Drag(100, 0, 400, 0, 2);
		Assert.False(s.isHolding);
		Frames(60);
		float y = Y(s);
		Control<Probe>("other", -300, 0, 100, 100);
		Down(-300, 0);
		Drag(-300, 0, -300, 100, 2);
		Assert.Equal(y, Y(s));
	}

	[Fact]
	public void CancelOnDragOutStopsTheListWhenDraggedOutSideways() {
		UIBase();
		xUIScroll s = List(true, 10, true);
		Down(100, -250);
		Drag(100, -250, 100, -150, 2);
		// The sideways drag out stops the list where the vertical part left it, at 100.
		Drag(100, -150, 400, 0, 2);
		Assert.Equal(100f, Y(s), 3);
	}
}
