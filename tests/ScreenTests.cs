/*
 * Builds a screen prefab, stores it under the gui/menu/screens path, and checks that
 * xUIScreen.Create copies it under a menu transform. It also checks that each SCREEN_FADE style
 * moves and fades the screen between its hidden and shown states. FadeIn and FadeOut take a time
 * value and return true once it reaches the end, so the tests step them directly rather than
 * through frames. Shop counts OnFadeInComplete calls to show that the callback fires once per fade
 * in.
 */
using UnityEngine;
using Xunit;

public class Shop : xUIScreen
{
	public int completed;
	public override void OnFadeInComplete() { completed++; }
}

public class ScreenTests : Host
{
	exSprite part;

	// A stored prefab: a screen with two sprites, the second one a fade part.
	void Prefab(SCREEN_FADE fade, bool initFade = false) {
		GameObject go = Make("prefab");
		// The prefab is inactive so Shop's fade settings are made before it starts. The bg alpha
		// of 0.8 checks that fades return to the authored alpha rather than to 1.
		go.SetActive(false);
		Sprite<exSprite>("bg", go.transform, 0, 0, 100, 100).color = new Color(1, 1, 1, 0.8f);
		part = Sprite<exSprite>("part", go.transform, 10, 20, 50, 50);
		Shop s = go.AddComponent<Shop>();
		s.fade = fade;
		s.InitFade = initFade;
		// FadeParts points at the prefab's own part, and Create must remap it to the part inside
		// the copy.
		s.FadeParts = new[] { part.gameObject };
		Resources.Store("gui/menu/screens/shop", go);
	}

	static float Alpha(xUIScreen s, string name) { return s.transform.Find(name).GetComponent<exSprite>().color.a; }

	[Fact]
	public void CreateCopiesThePrefabUnderTheParent() {
		Prefab(SCREEN_FADE.NONE);
		Transform menu = Make("menu", null, 50, 60).transform;
		xUIScreen s = xUIScreen.Create("shop", menu);
		Assert.Equal("shop", s.gameObject.name);
		Assert.Same(menu, s.transform.parent);
		Assert.Same(menu, s.menuT);
		Assert.Same(s.transform, s.tf);
		Assert.Equal(Vector3.zero, s.origPos);
		// The copy lands at the menu's position (50, 60) with a zero local position, which origPos
		// records.
		Assert.Equal(new Vector3(50, 60, 0), s.transform.position);
		Assert.Same(s.transform.Find("part").gameObject, s.FadeParts[0]);
		Assert.NotSame(part.gameObject, s.FadeParts[0]);
	}

	[Fact]
	public void AMissingPrefabOrScreenLogsAnError() {
		// Create returns null both when no prefab exists and when the prefab lacks an xUIScreen,
		// logging a distinct error for each case.
		Assert.Null(xUIScreen.Create("none", null));
		Resources.Store("gui/menu/screens/plain", Make("plain"));
		Assert.Null(xUIScreen.Create("plain", null));
		Assert.Equal(new[] { "Screen Does not exist", "Screen Does not have xUIScreen comp" }, errors);
	}

	[Fact]
	public void InitFadeRunsOnStartAndFadeInCompletesOnce() {
		Prefab(SCREEN_FADE.DOWNUP, true);
		Shop s = (Shop)xUIScreen.Create("shop", null);
		Frames(1);
		// With InitFade set, the first frame runs the fade-in setup, which puts a DOWNUP screen
		// 1000 below its place.
		Assert.Equal(-1000f, s.transform.localPosition.y);
		float v = 0;
		while(!s.FadeIn(v)) v += DT;
		Assert.InRange(v, 0.5f, 0.5f + DT);
		Assert.Equal(Vector3.zero, s.transform.localPosition);
		Assert.Equal(1, s.completed);
	}

	[Theory]
	[InlineData(SCREEN_FADE.NONE)]
	[InlineData(SCREEN_FADE.DOWNUP)]
	[InlineData(SCREEN_FADE.FADE)]
	[InlineData(SCREEN_FADE.SLIDE)]
	[InlineData(SCREEN_FADE.PARTSUP)]
	public void EachFadeReachesItsEnds(SCREEN_FADE fade) {
		Prefab(fade);
		xUIScreen s = xUIScreen.Create("shop", null);
		// moves, fades and parts record which styles shift the screen, change alpha, or drop the
		// fade parts; NONE does none of these, and its first FadeIn already returns true.
		bool moves = fade == SCREEN_FADE.DOWNUP || fade == SCREEN_FADE.SLIDE;
		bool fades = fade == SCREEN_FADE.FADE || fade == SCREEN_FADE.SLIDE;
		bool parts = fade == SCREEN_FADE.PARTSUP;
		s.InitFadeIn();
		Assert.Equal(fades ? 0 : 0.8f, Alpha(s, "bg"));
		Assert.Equal(parts || fades ? 0 : 1f, Alpha(s, "part"));
		// PARTSUP drops the part by 200, from its y of 20 to -180.
		Assert.Equal(parts ? -180f : 20f, s.transform.Find("part").localPosition.y);
		Assert.Equal(moves, s.transform.localPosition != Vector3.zero);
		Assert.Equal(fade == SCREEN_FADE.NONE, s.FadeIn(0.25f));

		Assert.True(s.FadeIn(0.5f));
		Assert.Equal(Vector3.zero, s.transform.localPosition);
		Assert.Equal(0.8f, Alpha(s, "bg"), 4);
		Assert.Equal(1f, Alpha(s, "part"), 4);
		Assert.Equal(20f, s.transform.Find("part").localPosition.y, 3);

		// FadeOut at 0.1 is unfinished for every style except NONE; at 0.5 every style is back in
		// the hidden state that InitFadeIn set.
		Assert.Equal(fade == SCREEN_FADE.NONE, s.FadeOut(0.1f));
		Assert.True(s.FadeOut(0.5f));
		Assert.Equal(moves, s.transform.localPosition != Vector3.zero);
		Assert.Equal(fades ? 0 : 0.8f, Alpha(s, "bg"), 4);
		Assert.Equal(parts || fades ? 0 : 1f, Alpha(s, "part"), 4);
		Assert.Equal(parts ? -180f : 20f, s.transform.Find("part").localPosition.y, 3);
	}
}
