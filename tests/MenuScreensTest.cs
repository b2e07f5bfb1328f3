/*
 * Walks each menu screen with clicks at screen fractions and with Escape, checking the exact lines
 * printed, the scene loaded and the Global values saved. Open already runs a scene's first frame,
 * so whatever that frame prints comes back from Open. A click prints sound check only while SFX is
 * unset, and SFX=1 silences it, which is why the same button sounds in one test and not in
 * another.
 */
using UnityEngine;
using Xunit;

public class MenuScreensTest : Scenes {
	[Fact]
	public void EntryOpensLanguageScreenFirstThenSavedMenu() {
		// With no saved LANGUAGE the language screen comes first; 1 picks the Russian menu and 2
		// the English one.
		Assert.EndsWith("scene language\n", Open("start"));
		Assert.EndsWith("scene menu\n", Open("start", "LANGUAGE=1"));
		Assert.EndsWith("scene menu_eng\n", Open("start", "LANGUAGE=2"));
	}

	[Fact]
	public void LanguageScreenSavesChoiceOrQuits() {
		Open("language");
		// 0.1, 0.3 (pixel 80, 144) picks English, 0.1, 0.5 picks Russian, and Escape quits.
		Assert.Equal("sound check\nscene menu_eng\n", Do("click 0.1 0.3"));
		Assert.Equal(2, Global.LANGUAGE);
		Open("language");
		Assert.EndsWith("scene menu\n", Do("click 0.1 0.5"));
		Assert.Equal(1, Global.LANGUAGE);
		Open("language");
		Assert.Equal("quit\n", Do("key Escape"));
	}

	[Fact]
	public void MainMenuShowsRecordAndOpensEachScreen() {
		// The buttons stack down the left edge: level picker, mixed fishing as GameType 6,
		// options, help and quit. The money line comes from MONEY.
		Assert.Contains("money: 7", Open("menu", "MONEY=7"));
		Assert.Equal("sound check\nscene level\n", Do("click 0.1 0.1"));
		Open("menu", "SFX=1");
		Assert.Equal("scene preloader\n", Do("click 0.1 0.3"));
		Assert.Equal(6, Global.GameType);
		Open("menu", "SFX=1");
		Assert.Equal("scene options\n", Do("click 0.1 0.5"));
		Open("menu");
		Assert.Equal("sound check\nscene help\n", Do("click 0.1 0.7"));
		Open("menu");
		Assert.Equal("sound check\nquit\n", Do("click 0.1 0.85"));
		Open("menu");
		Assert.Equal("quit\n", Do("key Escape"));
	}

	[Fact]
	public void LevelPickerOpensOnlyUnlockedLevels() {
		Open("level");
		// Without AllowLevel the second level button does nothing and prints no line.
		Assert.Equal("", Do("click 0.3 0.5"));
		Assert.EndsWith("scene preloader\n", Do("click 0.1 0.5"));
		Assert.Equal(1, Global.GameType);
		Open("level", "AllowLevel=1 SFX=1");
		Assert.Equal("scene preloader\n", Do("click 0.3 0.5"));
		Assert.Equal(2, Global.GameType);
	}

	[Fact]
	public void LevelPickerHidesLocksUpToAllowLevelAndGoesBack() {
		Open("level", "AllowLevel=2 LANGUAGE=2");
		// With AllowLevel=2, lock 2 is parked above the screen while lock 3 still shows.
		Assert.True(GameObject.Find("ico_lock2").transform.position.y > 1);
		Assert.True(GameObject.Find("ico_lock3").transform.position.y < 1);
		Assert.Equal("scene menu_eng\n", Do("click 0.9 0.1"));
		Open("level", "LANGUAGE=1");
		Assert.Equal("scene menu\n", Do("key Escape"));
	}

	[Fact]
	public void LoadingScreenSpeaksSavedLanguageThenLoadsFishing() {
		// The single frame from Open prints the loading text before the pending load, because
		// Frame prints texts before it loads a scene.
		Assert.Equal("scene preloader\ntxt: Идёт загрузка. Пожалуйста, подождите\nscene 11\n", Open("preloader", "LANGUAGE=1"));
		Assert.Contains("txt: The game is loading, please wait\nscene 11\n", Open("preloader", "LANGUAGE=2"));
	}

	[Fact]
	public void OptionScreenTogglesSettingsAndIcons() {
		Open("options", "LANGUAGE=1");
		// The click sound follows SFX as it was before the toggle: the first click still sounds,
		// and the last one, which turns SFX back to 0, does not.
		Assert.Equal("sound check\n", Do("click 0.1 0.4"));
		Assert.Equal(1, Global.SFX);
		Assert.Equal(2, GameObject.Find("ico_sound_off").transform.position.z);
		Assert.Equal("", Do("click 0.1 0.58", "click 0.1 0.79", "click 0.1 0.79", "click 0.1 0.4"));
		Assert.Equal(0, Global.SFX);
		Assert.Equal(2, Global.LANGUAGE);
		Assert.Equal(2, GameObject.Find("ico_eng").transform.position.z);
		Assert.Equal(2, Global.NeedHelp);
		Assert.Equal(0, GameObject.Find("ico_help_on").transform.position.z);
		// Back goes to the menu of the saved language, and with SFX=1 the click is silent.
		Assert.Equal("sound check\nscene menu_eng\n", Do("click 0.9 0.1"));
		Open("options", "LANGUAGE=1 SFX=1");
		Assert.Equal("scene menu\n", Do("click 0.85 0.79"));
		Open("options", "LANGUAGE=2");
		Assert.Equal("scene menu_eng\n", Do("key Escape"));
	}

	[Fact]
	public void HelpScreenShowsPanelOfLanguageAndGoesBack() {
		Open("help", "LANGUAGE=2");
		// Only the panel for the saved language is placed on screen, and the other is parked at y
		// 2.
		Assert.Equal(0.5f, GameObject.Find("help_eng").transform.position.y);
		Assert.Equal(2, GameObject.Find("help_ru").transform.position.y);
		Assert.Equal("scene menu_eng\n", Do("click 0.88 0.84"));
		Open("help", "LANGUAGE=1");
		Assert.Equal(0, GameObject.Find("help_ru").transform.position.y);
		Assert.Equal("scene menu\n", Do("key Escape"));
	}

	[Fact]
	public void ResultAddsWinningsThenTapReturnsToMenu() {
		// PlayInterface.money is static and outlives the run, so it is reset right after Result
		// adds it: 7 + 5 = 12.
		PlayInterface.money = 5;
		Assert.Contains("moneyVal: 12", Open("Result", "MONEY=7"));
		PlayInterface.money = 0;
		Assert.Equal(12, Global.MONEY);
		Assert.Equal("scene menu\n", Do("click 0.5 0.5"));
	}

	[Fact]
	public void WeaponStoreShowsMoneyAndGoesBack() {
		// The scene builder falls back to a script type of the scene's name, so WeaponStore and
		// Options open as those types.
		Assert.Contains("MONEY: 3", Open("WeaponStore", "MONEY=3"));
		Assert.Equal("scene menu\n", Do("click 0.9 0.08"));
	}

	[Fact]
	public void OtherOptionsScreenResetsMoneyAndTogglesSound() {
		// Options with a capital O is a different screen from options: its clicks clear MONEY, set
		// SND to 1 and turn SFX from 1 to 0.
		Open("Options", "MONEY=9 SFX=1");
		Do("click 0.85 0.75", "click 0.09 0.75", "click 0.4 0.75");
		Assert.Equal(0, Global.MONEY);
		Assert.Equal(1, Global.SND);
		Assert.Equal(0, Global.SFX);
		Assert.Equal("scene menu\n", Do("click 0.9 0.08"));
	}
}
