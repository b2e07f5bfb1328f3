/*
 * Plays whole fishing runs through the example host by chaining the private helpers: Cast rebaits
 * and throws, Bite idles until the bobber animation, Strike pulls until hooked, and CatchFish adds
 * the reeling click. Each test opens a fresh run whose PlayerPrefs words pick the level, language
 * and settings, then asserts on the printed lines and on Global's saved values. The engine reseeds
 * its random generator at every launch, so bites, fish and ambient sounds repeat from run to run,
 * which keeps the fixed counts stable.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class FishingTest : Scenes {
	/// <summary>
	/// Points are screen fractions, multiplied by Screen's 800x480 into pixels from the top left,
	/// so Rod at 0.96, 0.05 clicks pixel 768, 24.
	/// </summary>
	private const string Rod = "click 0.96 0.05", Hook = "click 0.88 0.05", Pause = "click 0.04 0.05", Help = "click 0.12 0.05";

	/// <summary>Waits out the fish's animation and the window after the last bite, rebaits and casts.</summary>
	private string Cast() {
		return Do("wait 2.1", Hook, Rod);
	}

	/// <summary>Lifts the rod every 0.7 s, letting it sink back between lifts, until a bite.</summary>
	private string Bite() {
		string said = "";
		// 3600 frames caps the wait at 60 s at 60 frames a second, and frame % 42 lifts on frames
		// 0, 42 and 84. The lookahead skips bobber_down, so only a bobber animation other than the
		// sinking one ends the loop.
		for (int frame = 0; frame < 3600 && !Regex.IsMatch(said, "Kivok bobber(?!_down)"); frame++) {
			said += Do(frame % 42 == 0 ? "mouse 0.5" : "");
		}
		return said;
	}

	/// <summary>Strikes until hooked, every frame from the bite on.</summary>
	private string Strike() {
		string said = "";
		// 90 frames caps the strike at 1.5 s, and it stops at the first hooked line.
		for (int frame = 0; frame < 90 && !said.Contains("hooked"); frame++) {
			said += Do("mouse 0.5");
		}
		return said;
	}

	private string CatchFish() {
		return Bite() + Strike() + Do(Rod);
	}

	private static bool Shown(string icon) {
		// Hidden icons are moved to y 1 or above. Find creates a missing icon at y 0, so an icon
		// the scene never placed reads as shown.
		return GameObject.Find(icon).transform.position.y < 1;
	}

	[Fact]
	public void SingleLevelReelsRebaitsCastsAndCatches() {
		Open("start", "LANGUAGE=2");
		// The menu's first button opens the level picker, whose first button starts level 1
		// through the preloader, and the next frame loads scene 11.
		Assert.EndsWith("scene level\nsound check\nscene preloader\n", Do("click 0.1 0.1", "click 0.1 0.5"));
		Assert.Contains("scene 11", Do(""));
		// A run begins with the bait already eaten, so the first rod lift reports it.
		Assert.Contains("Caught: Fish ate the bait.", Do(Rod));
		Assert.True(GameObject.Find("back5").renderer.enabled);
		Assert.False(GameObject.Find("back3").renderer.enabled);
		Assert.Contains("Caught: The hook is baited.", Do("wait 2.1", Hook));
		// Casting with fresh bait prints only the rod sound.
		Assert.Equal("sound SoundRodUp\n", Do(Rod));
		string said = CatchFish();
		Assert.Matches("animation Kivok bobber.*\n(.*\n)*Caught: You got it hooked!(.*\n)*Catch: 1\n", said);
		Assert.Contains("animation Ersh ersh_anim", said);
		// One fish at level 1 adds one to the saved money.
		Assert.Equal(1, Global.MONEY);
	}

	[Fact]
	public void StrikeAfterWindowMissesAndLateReelLosesFish() {
		Open("11", "GameType=1 LANGUAGE=2");
		Do(Rod);
		Cast();
		Bite();
		// Pulling 1.1 s (66 frames) after the bite is past the strike window, so it misses.
		Assert.Contains("Caught: Bummer ...You missed it!", Do("wait 1.1", "mouse 0.5"));
		Do(Rod);
		Cast();
		Bite();
		Strike();
		// Waiting 60 frames after hooking before reeling loses the fish.
		Assert.Contains("Caught: It got away", Do("wait 1", Rod));
		Assert.Equal(0, Global.MONEY);
	}

	[Fact]
	public void LevelUpSavesProgressUpToTheLastLevel() {
		Open("11", "GameType=4 LANGUAGE=2");
		string said = Do(Rod);
		// GameType changes once the level rises, which ends the loop, and 30 fish bound it.
		for (int fish = 0; fish < 30 && Global.GameType == 4; fish++) {
			said += Cast() + CatchFish();
		}
		// Level 4 takes 25 fish and level 5 takes 15, and AllowLevel is saved one below the level
		// reached.
		Assert.Contains("Catch: 25\nCaught: Congrats! You have reached level 5\n", said);
		Assert.Equal(4, Global.AllowLevel);
		Assert.True(Shown("ico_hook_fish"));
		for (int fish = 0; fish < 20 && Global.GameType == 5; fish++) {
			said += Cast() + CatchFish();
		}
		Assert.Contains("Catch: 15\nCaught: Congrats! You have reached level 6\n", said);
		Assert.Equal(5, Global.AllowLevel);
	}

	[Fact]
	public void MixedFishingCyclesBaitAndScoresByWeightWithoutLevelUp() {
		Open("11", "GameType=6 LANGUAGE=2");
		Do(Rod);
		// In mixed fishing the first rebait asks for another hook click, and each further click
		// moves a different bait icon on screen.
		Assert.Contains("click on the hook again", Do("wait 2.1", Hook));
		Do(Hook);
		Assert.True(Shown("ico_hook_motil"));
		Assert.False(Shown("ico_hook_mormish"));
		Do(Hook, Hook);
		Assert.True(Shown("ico_hook_kukur"));
		Assert.False(Shown("ico_hook_fish"));
		// Casting sets GameType to 4 or 5, and each catch then scores that number.
		Do(Rod);
		Assert.InRange(Global.GameType, 4, 5);
		string said = CatchFish();
		Assert.Contains("Catch: " + Global.GameType + "\n", said);
		for (int fish = 0; fish < 6; fish++) {
			said += Cast() + CatchFish();
		}
		// Six more catches raise no level and leave AllowLevel at 0.
		Assert.DoesNotContain("reached level", said);
		Assert.Equal(0, Global.AllowLevel);
	}

	[Fact]
	public void HintsShowFourSecondsInLanguageUnlessTurnedOff() {
		Open("11", "GameType=1 LANGUAGE=1");
		Assert.Contains("Caught: Рыба съела наживку. Насади новую.", Do(Rod));
		// The hint from the rod click is still on after 234 frames and off 12 frames later, so it
		// lasts about 4 s.
		Do("wait 3.9");
		Assert.True(GameObject.Find("Caught").guiText.enabled);
		Do("wait 0.2");
		Assert.False(GameObject.Find("Caught").guiText.enabled);
		Open("11", "GameType=1 NeedHelp=2");
		// NeedHelp=2 turns hints off. Frame prints a text only when it changes to something
		// non-empty, so no Caught line appears.
		Assert.DoesNotContain("Caught", Do(Rod, "wait 2.1", Hook));
	}

	[Fact]
	public void PauseAndHelpStopPlayUntilResumed() {
		Open("11", "GameType=1 LANGUAGE=2");
		// Pause at pixel 32, 24 stops play, and a rod click while paused plays nothing.
		Do(Pause);
		Assert.False(Global.isPlaying);
		Assert.DoesNotContain("SoundRodUp", Do(Rod));
		Do(Pause);
		Assert.True(Global.isPlaying);
		Do(Help);
		Assert.False(Global.isPlaying);
		Assert.Equal(0.5f, GameObject.Find("help_eng").transform.position.y);
		// Help shows its panel at y 0.5, and either the click at 720, 408 or Escape parks it at y
		// 2 and resumes play.
		Do("click 0.9 0.85");
		Assert.True(Global.isPlaying);
		Assert.Equal(2, GameObject.Find("help_eng").transform.position.y);
		Do(Help, "key Escape");
		Assert.True(Global.isPlaying);
		Assert.Equal(2, GameObject.Find("help_eng").transform.position.y);
		// Escape with nothing open leaves for the English menu.
		Assert.Equal("scene menu_eng\n", Do("key Escape"));
	}

	[Fact]
	public void AmbientSoundsPlayOnlyWithSfxOnAndIconsFollowScreenWidth() {
		// 30 s is 1800 frames of ambient play, and SFX=1 silences every sound.
		Assert.Matches("sound (snow_steps|dolphine|kit|owl|wolves|crickets)", Open("11") + Do("wait 30"));
		Open("11", "SFX=1");
		Assert.DoesNotContain("sound", Do("wait 30"));
		// Screen is static, so the finally restores the width for later tests. At 1600 wide the
		// icons are 128 px, and ico_hook sits one icon left of ico_rod: 1 - 256/1600 = 0.84.
		Screen.width = 1600;
		try {
			Open("11");
			Do("");
			Assert.Equal(128, GameObject.Find("ico_rod").guiTexture.pixelInset.width);
			Assert.Equal(1 - 128f / 1600, GameObject.Find("ico_rod").transform.position.x, 5);
			Assert.Equal(1 - 256f / 1600, GameObject.Find("ico_hook").transform.position.x, 5);
		} finally {
			Screen.width = 800;
		}
	}
}
