// Plays the host's part: builds a small scene of the toolkit's scripts on the engine stand-in,
// raises a finger's gestures at screen points with frames stepped between, and prints the results.
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Parents before positioning, so x and y are taken in the parent's space; with a null parent
	/// the object stays at the scene's top.
	/// </summary>
	static GameObject Make(string name, Transform parent, float x, float y) {
		GameObject go = new GameObject(name);
		if(parent != null) go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// Same as Make, then gives the new sprite its width and height; T needs a parameterless
	/// constructor for AddComponent.
	/// </summary>
	static T Sprite<T>(string name, Transform parent, float x, float y, float w, float h) where T : exSpriteBase, new() {
		T s = Make(name, parent, x, y).AddComponent<T>();
		s.width = w;
		s.height = h;
		return s;
	}

	/// <summary>
	/// The centre is offset from the object's own origin, so the box can sit off it; its depth is
	/// always 1.
	/// </summary>
	static void Box(GameObject go, float x, float y, float w, float h) {
		BoxCollider b = go.AddComponent<BoxCollider>();
		b.center = new Vector3(x, y, 0);
		b.size = new Vector3(w, h, 1);
	}

	/// <summary>
	/// Each step is 1/60 s, scaled by Time.timeScale.
	/// </summary>
	static void Frames(int n) { for(int i = 0; i < n; i++) EngineHost.Step(1f / 60); }

	// A world point as the camera at the origin sees it on a 960 x 640 screen.
	static Vector2 At(float x, float y) { return new Vector2(x + 480, y + 320); }

	/// <summary>
	/// A press held for three frames and released at the same point, with no drag events between.
	/// </summary>
	static void Tap(float x, float y) {
		Gesture.RaiseTouchDown(0, At(x, y));
		Frames(3);
		Gesture.RaiseTouchUp(0, At(x, y));
	}

	/// <summary>
	/// Press, two frames, then five equal moves four frames apart, each raising both a touch and a
	/// drag event; touch up comes before drag end. From (-100, -200) to (-30, -200) the finger
	/// passes x = -86, -72, -58, -44, -30.
	/// </summary>
	static void Touch(float x, float y, float toX, float toY) {
		Gesture.RaiseTouchDown(0, At(x, y));
		Frames(2);
		Gesture.RaiseDraggingStart(new DragInfo(0, At(x, y)));
		for(int i = 1; i <= 5; i++) {
			Frames(4);
			Vector2 p = At(x + (toX - x) * i / 5, y + (toY - y) * i / 5);
			Gesture.RaiseTouch(p);
			Gesture.RaiseDragging(new DragInfo(0, p));
		}
		Gesture.RaiseTouchUp(0, At(toX, toY));
		Gesture.RaiseDraggingEnd(new DragInfo(0, At(toX, toY)));
		Frames(1);
	}

	public static void Main() {
		// Reset comes first so the scene and the static services start empty.
		EngineHost.Reset();
		LocalStrings.Init();

		csoundbank bank = Make("soundbank", null, 0, 0).AddComponent<csoundbank>();
		bank.aclips = new AudioClip[csound.SE_GAME_COUNT];
		// 22050 samples at 44100 Hz make each clip half a second long; there is one for every slot
		// up to csound.SE_GAME_COUNT.
		for(int i = 0; i < bank.aclips.Length; i++) bank.aclips[i] = AudioClip.Create("blank", 22050, 1, 44100, false);
		bank.audiosrc = new AudioSource[] { Make("src0", bank.transform, 0, 0).AddComponent<AudioSource>(), Make("src1", bank.transform, 0, 0).AddComponent<AudioSource>() };
		// nSrc matches the two sources, and csound.Init is called only after the clips and sources
		// are in place.
		bank.nSrc = 2;
		csound.Init(bank.gameObject);

		xUIBase ui = Make("ui", null, 0, 0).AddComponent<xUIBase>();
		ui.guicamera = Make("guicamera", null, 0, 0).AddComponent<Camera>();
		// The camera sits 100 back from the plane of the controls, which Make places at z 0.
		ui.guicamera.transform.localPosition = new Vector3(0, 0, -100);
		ui.EnableDrag();

		// A canvas whose title is localised.
		GameObject menu = Make("menu", null, 0, 0);
		// Kept off while its text parts and keys are filled in, then switched on, so the canvas's
		// scripts wake with them set.
		menu.SetActive(false);
		GameObject title = Make("title", menu.transform, 0, 250);
		shadowText text = title.AddComponent<shadowText>();
		text.front = Make("front", title.transform, 0, 0).AddComponent<TextMesh>();
		text.back = Make("back", title.transform, 0, 0).AddComponent<TextMesh>();
		xUICanvas canvas = menu.AddComponent<xUICanvas>();
		// Parallel arrays: the title is paired with the key "CONFIG".
		canvas.localized = new[] { title };
		canvas.localkeys = new[] { "CONFIG" };
		menu.SetActive(true);

		// A button.
		GameObject bgo = Make("ok", null, -300, 0);
		Box(bgo, 0, 0, 120, 60);
		bgo.AddComponent<exSprite>();
		xUIButton button = bgo.AddComponent<xUIButton>();

		// A slider 200 wide, valued 0 to 100.
		GameObject sgo = Make("volume", null, -100, -200);
		// Built inactive like the menu; the 200-wide track starts at the slider's origin, x -100
		// in the world, and the puck's box is 30 square.
		sgo.SetActive(false);
		Sprite<exSpriteBorder>("col", sgo.transform, 0, 0, 200, 10);
		Sprite<exSpriteBorder>("waku", sgo.transform, 0, 0, 200, 10);
		GameObject puck = Make("puck", sgo.transform, 0, 0);
		Box(puck, 0, 0, 30, 30);
		xUISlider slider = sgo.AddComponent<xUISlider>();
		slider.puck = puck.AddComponent<xUITouchable>();
		slider.MaxValue = 100;
		sgo.SetActive(true);

		// A list of ten rows in a 200 x 300 view.
		GameObject lgo = Make("list", null, 100, 150);
		lgo.SetActive(false);
		exSpriteBorder border = lgo.AddComponent<exSpriteBorder>();
		border.width = 200; border.height = 300;
		// The centre is offset by (100, -150), so the box covers world x 100 to 300 and y -150 to
		// 150, the 200 x 300 view hanging down from the object.
		Box(lgo, 100, -150, 200, 300);
		GameObject rows = Make("canvas", lgo.transform, 0, 0);
		// Row i sits at y -40 - 90i and is 80 tall: row 0 spans 0 to -80 and row 9 spans -810 to
		// -890, so the content is 890 tall, 590 more than the view, the figure printed at the end.
		for(int i = 0; i < 10; i++) Sprite<exSprite>("row" + i, rows.transform, 100, -40 - 90 * i, 180, 80);
		Sprite<exSpriteBorder>("scrollbar", lgo.transform, 0, 0, 8, 300);
		Sprite<exSpriteBorder>("puck", lgo.transform, 0, 0, 8, 300);
		xUIScroll list = lgo.AddComponent<xUIScroll>();
		lgo.SetActive(true);

		// One frame gives every script its Start before the title text is read.
		Frames(1);
		System.Console.WriteLine("title: " + text.front.text);

		Tap(-300, 0);
		bool playing = false;
		// If several one-shot objects exist, the last one found decides.
		foreach(GameObject go in EngineHost.rootObjects) if(go.name == "One shot audio") playing = go.GetComponent<AudioSource>().isPlaying;
		System.Console.WriteLine("button: sound playing " + playing + ", scale " + button.transform.localScale.x.ToString("F2"));
		// 40 frames at 1/60 s is about two thirds of a second.
		Frames(40);
		System.Console.WriteLine("button after 40 frames: scale " + button.transform.localScale.x.ToString("F2"));

		// From the slider's origin, the finger moves 70 of the track's 200 units to the right.
		Touch(-100, -200, -30, -200);
		System.Console.WriteLine("slider: value " + slider.value.ToString("F1"));

		// (200, 0) is the centre of the list's box; the finger then moves 150 up.
		Touch(200, 0, 200, 150);
		// Another 60 frames, one second, pass before the scroll is read.
		Frames(60);
		System.Console.WriteLine("list: scrolled " + list.scrollMoved.ToString("F1") + " of 590, idle " + list.isScrollIdle());
	}
}
