/*
 * Shared base for the tests: its constructor clears the engine's scene and services and the sound
 * state, and records every logged error, so each test, which xUnit runs on a new instance, starts
 * from nothing. Helpers build objects, sprites, colliders, the UI base, controls and a sound bank;
 * the finger helpers turn world points into screen points and raise Gesture events with frames
 * stepped between, used as Down, Drag and Up in that order. Because the engine and the gestures
 * are static, the assembly attribute turns off running tests in parallel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the host: a fresh scene per test, frames, objects, and a finger raised through the gestures.
public abstract class Host
{
	protected const float DT = 1f / 60f;
	/// <summary>
	/// Holds the text of every error logged through Debug during the test.
	/// </summary>
	protected readonly List<string> errors = new List<string>();

	protected Host() {
		EngineHost.Reset();
		// EngineHost.Reset does not touch csound's static state, so the listener and the enabled
		// flag are set again here.
		csound.listener = null;
		csound.SetEnabled(true);
		// Reset has just set the callback to null, so only this instance's handler is on it.
		Application.logMessageReceived += (msg, stack, type) => { if(type == LogType.Error) errors.Add(msg); };
	}

	protected static void Frames(int n, float dt = DT) { for(int i = 0; i < n; i++) EngineHost.Step(dt); }

	protected static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0) {
		GameObject go = new GameObject(name);
		if(parent != null) go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	protected static T Sprite<T>(string name, Transform parent, float x, float y, float w, float h) where T : exSpriteBase, new() {
		T s = Make(name, parent, x, y).AddComponent<T>();
		s.width = w;
		s.height = h;
		return s;
	}

	/// <summary>
	/// Unlike the example's Box, the centre moves only in depth, so the collider can sit nearer to
	/// or farther from the camera.
	/// </summary>
	protected static BoxCollider Box(GameObject go, float w, float h, float z = 0) {
		BoxCollider b = go.AddComponent<BoxCollider>();
		b.size = new Vector3(w, h, 1);
		b.center = new Vector3(0, 0, z);
		return b;
	}

	// An xUIBase at the origin whose camera sees the screen's centre there, with EnableDrag called.
	protected static xUIBase UIBase() {
		GameObject cam = Make("guicamera", null, 0, 0);
		cam.transform.localPosition = new Vector3(0, 0, -100);
		xUIBase ui = Make("ui").AddComponent<xUIBase>();
		ui.guicamera = cam.AddComponent<Camera>();
		ui.EnableDrag();
		return ui;
	}

	// World point to screen point for that camera.
	protected static Vector2 Screen(float x, float y) { return new Vector2(x + UnityEngine.Screen.width / 2, y + UnityEngine.Screen.height / 2); }

	/// <summary>
	/// On the 960 x 640 screen, Down(0, 0) presses at (480, 320); one frame follows.
	/// </summary>
	protected static void Down(float x, float y, int index = 0) {
		Gesture.RaiseTouchDown(index, Screen(x, y));
		Frames(1);
	}

	// Drags from the last point to (x, y) in steps, a frame between each.
	protected static void Drag(float fx, float fy, float x, float y, int steps = 5, int index = 0) {
		Gesture.RaiseDraggingStart(new DragInfo(index, Screen(fx, fy)));
		for(int i = 1; i <= steps; i++) {
			Frames(4);
			Vector2 p = Screen(fx + (x - fx) * i / steps, fy + (y - fy) * i / steps);
			Gesture.RaiseTouch(p);
			Gesture.RaiseDragging(new DragInfo(index, p));
		}
	}

	/// <summary>
	/// Touch up comes before drag end, then one frame runs.
	/// </summary>
	protected static void Up(float x, float y, int index = 0) {
		Gesture.RaiseTouchUp(index, Screen(x, y));
		Gesture.RaiseDraggingEnd(new DragInfo(index, Screen(x, y)));
		Frames(1);
	}

	/// <summary>
	/// Five frames in all: one after the press, three held, one after the release.
	/// </summary>
	protected static void Tap(float x, float y) {
		Down(x, y);
		Frames(3);
		Up(x, y);
	}

	protected static shadowText Text(string name, Transform parent) {
		GameObject go = Make(name, parent);
		shadowText t = go.AddComponent<shadowText>();
		t.front = Make("front", go.transform).AddComponent<TextMesh>();
		t.back = Make("back", go.transform).AddComponent<TextMesh>();
		t.front.gameObject.AddComponent<Renderer>().sharedMaterial = new Material("font");
		t.back.gameObject.AddComponent<Renderer>().sharedMaterial = new Material("font");
		return t;
	}

	/// <summary>
	/// The exSprite is added before the control, so it is already there when the control wakes.
	/// </summary>
	protected static T Control<T>(string name, float x, float y, float w, float h, float z = 0) where T : xUITouchable, new() {
		GameObject go = Make(name, null, x, y);
		Box(go, w, h, z);
		go.AddComponent<exSprite>();
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Counts only objects at the scene's top named "One shot audio".
	/// </summary>
	protected static int OneShots() {
		int n = 0;
		foreach(GameObject go in EngineHost.rootObjects) if(go.name == "One shot audio") n++;
		return n;
	}

	protected static csoundbank SoundBank(int sources, float clipLength = 0.5f) {
		csoundbank bank = Make("soundbank").AddComponent<csoundbank>();
		bank.aclips = new AudioClip[csound.SE_GAME_COUNT];
		// Length in seconds times 44100 samples: the default 0.5 gives 22050 samples.
		for(int i = 0; i < bank.aclips.Length; i++) bank.aclips[i] = AudioClip.Create("se" + i, (int)(44100 * clipLength), 1, 44100, false);
		bank.audiosrc = new AudioSource[sources];
		for(int i = 0; i < sources; i++) bank.audiosrc[i] = Make("src" + i, bank.transform).AddComponent<AudioSource>();
		// nSrc always equals the number of sources made.
		bank.nSrc = sources;
		csound.Init(bank.gameObject);
		return bank;
	}
}

// A control that notes what xUIBase hands it.
public class Probe : xUITouchable
{
	public readonly List<string> log = new List<string>();

	/// <summary>
	/// Moves, downs and ups pass through to the base before being logged; OnTap and OnHolding only
	/// log.
	/// </summary>
	public override void OnTouchDown(int index, Vector2 p) { base.OnTouchDown(index, p); log.Add("down"); }
	public override void OnTouchMove(int index, Vector2 p) { base.OnTouchMove(index, p); log.Add("move"); }
	public override void OnTouchUp(int index, Vector2 p, TapType tap) { base.OnTouchUp(index, p, tap); log.Add("up " + tap); }
	public override void OnTap(int index, Vector2 p) { log.Add("tap"); }
	public override void OnHolding(ChargedInfo info, int state, float chargeTime) { log.Add("hold " + state); }
}
