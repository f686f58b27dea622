/*
 * Drives motion components frame by frame through the Host harness and checks their transforms or
 * touch deltas against numbers worked out from the frame time. Rotation adds speed times frame
 * time on each axis. The flick tests feed mouse or touch positions one frame at a time and read
 * the last stroke's speed through a subclass that exposes deltaTouch. The windmill test pins both
 * speed bounds to one value so that its random pick is known.
 */
using UnityEngine;
using Xunit;

public class RotateTests : Host
{
	[Fact]
	public void AnglesGrowBySpeedTimesFrameTime() {
		xUtilRotate r = Make("rot").AddComponent<xUtilRotate>();
		r.rotXSpeed = 10; r.rotYSpeed = 20; r.rotZSpeed = -30;
		// Four frames of 0.25 s make one second, so each angle ends equal to its speed: 10, 20 and
		// -30.
		Frames(4, 0.25f);
		Assert.Equal(new Vector3(10, 20, -30), r.transform.localEulerAngles);
	}
}

public class Flicker : xTouchable
{
	public Vector2 delta { get { return deltaTouch; } }
}

public class FlickTests : Host
{
	/// <summary>
	/// Sets the pointer position and button state, then runs one frame so the component sees them;
	/// y defaults to 100 so that horizontal strokes keep a fixed height.
	/// </summary>
	static void Mouse(float x, bool down, float y = 100) {
		Input.mousePosition = new Vector3(x, y, 0);
		Input.SetMouseButton(0, down);
		Frames(1);
	}

	[Fact]
	public void AFlickIsTheLastStrokesSpeedAndDecays() {
		Flicker f = Make("flick").AddComponent<Flicker>();
		Mouse(100, true);
		for(int i = 1; i <= 10; i++) Mouse(100 + 10 * i, true);
		// The drag reverses here, ten steps of 10 to the right and then five steps back to the
		// left, so the last stroke runs left.
		for(int i = 1; i <= 5; i++) Mouse(200 - 10 * i, true);
		Mouse(150, false);
		// Only the direction of the last stroke counts, not the net movement, which is to the
		// right.
		Assert.Equal(-475f, f.delta.x, 2);
		// After 86 more frames the speed has decayed to -45, and one frame later it is exactly
		// zero.
		Frames(86);
		Assert.Equal(-45f, f.delta.x, 2);
		Frames(1);
		Assert.Equal(0f, f.delta.x);
	}

	[Fact]
	public void ADragDownThenUpFlicksUp() {
		Flicker f = Make("flick").AddComponent<Flicker>();
		Mouse(100, true, 200);
		for(int i = 1; i <= 10; i++) Mouse(100, true, 200 - 10 * i);
		for(int i = 1; i <= 5; i++) Mouse(100, true, 100 + 10 * i);
		Mouse(100, false, 150);
		Assert.Equal(475f, f.delta.y, 2);
	}

	[Fact]
	public void ATapLeavesNoFlick() {
		Flicker f = Make("flick").AddComponent<Flicker>();
		Mouse(100, true);
		// A one-pixel move between down and up is too short to leave a flick.
		Mouse(101, false);
		Assert.Equal(Vector2.zero, f.delta);
	}

	[Fact]
	public void TwoFingersOnAPhoneRestartTheTouch() {
		// With the platform set to Android, the touches list drives the input instead of the
		// mouse.
		Application.platform = RuntimePlatform.Android;
		Flicker f = Make("flick").AddComponent<Flicker>();
		Touch t = new Touch { position = new Vector2(0, 0), phase = TouchPhase.Began };
		Input.touches.Add(t);
		Frames(1);
		t.phase = TouchPhase.Moved;
		for(int i = 1; i <= 10; i++) { t.position.x = 10 * i; Input.touches[0] = t; Frames(1); }
		// A second finger restarts the touch, so earlier strokes are dropped: the delta stays zero
		// on the next move, and the final flick comes only from moves made after the restart.
		Input.touches.Add(t);
		Frames(1);
		Input.touches.RemoveAt(1);
		t.position.x = 110; Input.touches[0] = t; Frames(1);
		Assert.Equal(Vector2.zero, f.delta);
		t.position.x = 125; Input.touches[0] = t; Frames(1);
		t.position.x = 140; t.phase = TouchPhase.Ended; Input.touches[0] = t; Frames(1);
		Assert.Equal(895f, f.delta.x, 2);
	}
}

public class WindmillTests : Host
{
	[Fact]
	public void ItEasesTowardARandomSpeedRepickedEveryThreeSeconds() {
		GameObject go = Make("windmill");
		go.SetActive(false);
		WindmillAnimate w = go.AddComponent<WindmillAnimate>();
		// Pinning both bounds to one value makes the random speed known; the component is added
		// while inactive so these values are set before it starts.
		w.BotSpeed = w.TopSpeed = 6;
		go.SetActive(true);
		Frames(60);
		float z = w.transform.localEulerAngles.z;
		Frames(1);
		// After 60 frames the eased speed has reached 6, so one more frame turns z by -6 times DT.
		Assert.Equal(-6f * DT, w.transform.localEulerAngles.z - z, 4);
		// The new bounds count only from the next repick, and 150 frames later the speed has eased
		// to 2.
		w.BotSpeed = w.TopSpeed = 2;
		Frames(150);
		z = w.transform.localEulerAngles.z;
		Frames(1);
		Assert.Equal(-2f * DT, w.transform.localEulerAngles.z - z, 4);
		// Clearing isRunning freezes the angle entirely.
		w.isRunning = false;
		z = w.transform.localEulerAngles.z;
		Frames(10);
		Assert.Equal(z, w.transform.localEulerAngles.z);
	}
}
