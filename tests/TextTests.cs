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
		Assert.Equal("อากาศ", LocalStrings.getText("AIR"));
		Assert.Equal("_th", LocalStrings.LANG_EXT);
	}
}
