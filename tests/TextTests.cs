/*
 * Covers LocalStrings language choice, shadowText's two text meshes, and xUICanvas localising
 * texts and sprite textures when it starts. LocalStrings.Init prefers a saved USER_LANGUAGE over
 * the system language, falls back to English and saves its pick. getText, LANG_EXT and the unit
 * tables then follow the chosen language. shadowText keeps a front mesh and a back mesh in step,
 * placing the back as a shadow offset that depends on the size. xUICanvas sets each localized
 * object's text from its key and, outside Japanese, swaps each sprite's texture for one named with
 * the language suffix.
 */
using UnityEngine;
using Xunit;

public class LocalStringsTests : Host
{
	[Fact]
	public void InitPicksTheSystemLanguageAndServesItsTexts() {
		Application.systemLanguage = SystemLanguage.Japanese;
		LocalStrings.Init();
		Assert.Equal(LocalStrings.JPN, LocalStrings.LANG);
		Assert.Equal("空中", LocalStrings.getText("AIR"));
		// Japanese uses an empty extension, so its asset names carry no suffix.
		Assert.Equal("", LocalStrings.LANG_EXT);
		Assert.Equal("時間", LocalStrings.unit_hour[LocalStrings.LANG]);
	}

	[Fact]
	public void AnyOtherLanguageIsEnglishAndTheChoiceIsSaved() {
		Application.systemLanguage = SystemLanguage.Thai;
		LocalStrings.Init();
		Assert.Equal(LocalStrings.ENG, LocalStrings.LANG);
		Assert.Equal("_en", LocalStrings.LANG_EXT);
		Assert.Equal("Air", LocalStrings.getText("AIR"));
		// The saved choice wins over a later system language.
		Application.systemLanguage = SystemLanguage.Japanese;
		LocalStrings.Init();
		Assert.Equal(LocalStrings.ENG, LocalStrings.LANG);
	}

	[Fact]
	public void ASavedLanguageWins() {
		PlayerPrefs.SetInt("USER_LANGUAGE", LocalStrings.THAI);
		Application.systemLanguage = SystemLanguage.Japanese;
		LocalStrings.Init();
		// A saved Thai choice overrides the Japanese system language.
		Assert.Equal("อากาศ", LocalStrings.getText("AIR"));
		Assert.Equal("_th", LocalStrings.LANG_EXT);
	}
}

public class ShadowTextTests : Host
{
	[Fact]
	public void StartAppliesColoursTextSizeAndTheShadowOffset() {
		shadowText t = Text("label", null);
		t.fColor = Color.white; t.bColor = Color.black; t.text = "hi"; t.size = 8.7f;
		// With the front at (1, 1), the back ends at (1.9, -0.1, 1), one unit behind the front.
		t.front.transform.localPosition = new Vector3(1, 1, 0);
		Frames(1);
		Assert.Equal("hi", t.back.text);
		// The back takes bColor, black, so its red channel is 0.
		Assert.Equal(0f, t.back.color.r);
		Assert.Equal(8.7f, t.front.characterSize);
		Assert.Equal(new Vector3(1.9f, -0.1f, 1), t.back.transform.localPosition);
	}

	[Theory]
	[InlineData(12f, 1.5f, -1.7f)]
	[InlineData(2f, 0.28f, -0.45f)]
	public void SizesOutsideTheTableShareTheOffsetOfTheirSide(float size, float x, float y) {
		// Sizes past either end of the table reuse the offset of that end: 12 gives (1.5, -1.7)
		// and 2 gives (0.28, -0.45).
		shadowText t = Text("label", null);
		t.size = size;
		Frames(1);
		Assert.Equal(new Vector3(x, y, 1), t.back.transform.localPosition);
	}

	[Fact]
	public void SettersChangeBothMeshes() {
		shadowText t = Text("label", null);
		Frames(1);
		t.SetText("new");
		// The first colour goes to the front and the second to the back, which is why the back
		// reads white and the front black.
		t.SetColor(Color.black, Color.white);
		t.SetSize(3);
		Assert.Equal("new", t.back.text);
		Assert.Equal(1f, t.back.color.r);
		Assert.Equal(0f, t.front.color.r);
		Assert.Equal(3f, t.back.characterSize);
	}

	[Fact]
	public void MaterialAlphaChangesOnlyThisTextsCopies() {
		Material shared = new Material("font");
		shadowText a = Text("a", null), b = Text("b", null);
		foreach(shadowText t in new[] { a, b }) {
			t.front.GetComponent<Renderer>().sharedMaterial = shared;
			t.back.GetComponent<Renderer>().sharedMaterial = shared;
		}
		// SetMaterial gives a its own copies of the material, so changing the alpha leaves the
		// shared material and b untouched.
		a.SetMaterial();
		a.SetMaterialAlpha(0.25f);
		Assert.Equal(0.25f, a.front.GetComponent<Renderer>().sharedMaterial.color.a);
		Assert.Equal(0.25f, a.back.GetComponent<Renderer>().sharedMaterial.color.a);
		Assert.Equal(1f, shared.color.a);
		Assert.Same(shared, b.front.GetComponent<Renderer>().sharedMaterial);
	}
}

public class CanvasTests : Host
{
	xUICanvas Canvas(out shadowText label, out Renderer logo, out Renderer missing) {
		GameObject go = Make("canvas");
		go.SetActive(false);
		label = Text("label", Make("panel", go.transform).transform);
		// Each sprite gets a Renderer with a texture named for its authored image; only title has
		// a localized version stored.
		logo = Sprite<exSprite>("logo", go.transform, 0, 0, 10, 10).gameObject.AddComponent<Renderer>();
		logo.sharedMaterial = new Material("logo") { mainTexture = new Texture2D(1, 1) { name = "title" } };
		missing = Sprite<exSprite>("badge", go.transform, 0, 0, 10, 10).gameObject.AddComponent<Renderer>();
		missing.sharedMaterial = new Material("badge") { mainTexture = new Texture2D(1, 1) { name = "badge" } };
		xUICanvas c = go.AddComponent<xUICanvas>();
		// localized and localkeys pair by index, so the label gets the CLOSE text.
		c.localized = new[] { label.gameObject };
		c.localkeys = new[] { "CLOSE" };
		c.localizedSprite = new[] { logo.GetComponent<exSprite>(), missing.GetComponent<exSprite>() };
		go.SetActive(true);
		return c;
	}

	[Fact]
	public void StartLocalisesTextsAndSwapsTextures() {
		Texture2D en = new Texture2D(1, 1) { name = "title_en" };
		Resources.Store("images/Localize/title_en", en);
		LocalStrings.Init();
		shadowText label; Renderer logo, missing;
		Canvas(out label, out logo, out missing);
		Frames(1);
		Assert.Equal("Close", label.front.text);
		Assert.Same(en, logo.sharedMaterial.mainTexture);
		// The badge texture has no _en version, so it keeps its original texture and logs an error
		// naming the missing path.
		Assert.Equal("badge", missing.sharedMaterial.mainTexture.name);
		Assert.Equal(new[] { "badge not found images/Localize/badge_en" }, errors);
	}

	[Fact]
	public void JapaneseKeepsTheAuthoredTextures() {
		// Japanese needs no suffix, so logo keeps the title texture and nothing is logged.
		Resources.Store("images/Localize/title", new Texture2D(1, 1));
		Application.systemLanguage = SystemLanguage.Japanese;
		LocalStrings.Init();
		shadowText label; Renderer logo, missing;
		Canvas(out label, out logo, out missing);
		Frames(1);
		Assert.Equal("閉じる", label.back.text);
		Assert.Equal("title", logo.sharedMaterial.mainTexture.name);
		Assert.Empty(errors);
	}
}
