/*
 * Checks the difficulty menu and its helpers through the stub engine. Each menu test calls
 * Menu.open, which resets the scene, then steps frames singly or through settle. It then asserts
 * on positions, fade alpha, saved prefs and the loaded level. The last four tests cover the
 * helpers: the time stamp offset, in-place shuffling, seeded repeatability and camera lookup by
 * name.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests share the engine's static scene, so they run one at a time.
public class Tests
{
	/// <summary>
	/// Alpha of the shared fader's material: 1 is fully black and 0 is clear.
	/// </summary>
	private static float fade() => BlackFader.instance.renderer.material.color.a;

	[Fact]
	public void openLocalizesLabelsFadesInAndFliesButtonsIn()
	{
		DifficultyMain menu = Menu.open();
		Assert.Equal("Choose difficulty", menu.chooseDiffLabelShadow.text);
		Assert.Equal("Special", menu.diffEasyLabel.font.name);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1), menu.chooseDiffLabelShadow.renderer.material.color);
		Assert.Equal(new Color(1, 1, 1, 1), menu.diffHardLabel.renderer.material.color);
		Assert.Equal(1, fade());
		for (int i = 0; i < 14; i++)
			Application.RunFrame();
		// After 14 frames the easy button is still exactly at (-13,9), ten units left of and seven
		// above its rest point (-3,2), which it reaches only after settle.
		Assert.Equal(new Vector3(-13, 9, 0), menu.easyButton.transform.position);
		Menu.settle();
		Assert.Equal(0, fade());
		Assert.Equal(new Vector3(-3, 2, 0), menu.easyButton.transform.position);
	}

	[Fact]
	public void firstChoiceShakesFadesThenSavesAndLoadsPuzzleMenu()
	{
		DifficultyMain menu = Menu.open();
		Menu.settle();
		// Two taps in the same frame: only the first one, hard, takes effect, and the easy tap
		// plays no sound.
		InteractionUtils.objectTapped(menu.hardButton);
		InteractionUtils.objectTapped(menu.easyButton);
		Application.RunFrame();
		Assert.True(menu.hardButton.audio.isPlaying);
		Assert.False(menu.easyButton.audio.isPlaying);
		// Hard rests at x = -3, so an offset between 0.01 and 0.2 after one frame shows the shake
		// is running. Its final apply(1) returns x exactly to -3.
		Assert.InRange(Math.Abs(menu.hardButton.transform.position.x + 3), 0.01f, 0.2f);
		Assert.Equal("DifficultyMenu", Application.loadedLevelName);
		Menu.settle();
		Assert.Equal(1, fade());
		Assert.Equal(-3, menu.hardButton.transform.position.x);
		Assert.Equal((int)Difficulty.Hard, PlayerPrefs.GetInt("lastPlayedDifficulty"));
		Assert.Equal(Scenes.PUZZLE_MENU_PRELOADER, Application.loadedLevelName);
	}

	[Fact]
	public void escapeFadesToMainMenuUnlessPopupIsOpen()
	{
		Menu.open();
		Menu.settle();
		// The popup is open only for this one Escape frame, so that press must change nothing and
		// the fade stays at 0.
		PopupManager.activePopup = new GameObject("popup");
		Application.RunFrame(KeyCode.Escape);
		PopupManager.activePopup = null;
		Menu.settle();
		Assert.Equal(0, fade());
		Application.RunFrame(KeyCode.Escape);
		Menu.settle();
		Assert.Equal(1, fade());
		Assert.Equal(Scenes.MAIN_MENU, Application.loadedLevelName);
	}

	[Fact]
	public void leavingUnregistersButtons()
	{
		DifficultyMain menu = Menu.open();
		// Loading another level sends OnDestroy, so a later tap reaches no handler and no sound
		// plays.
		Application.LoadLevel(Scenes.MAIN_MENU);
		InteractionUtils.objectTapped(menu.easyButton);
		Assert.False(menu.easyButton.audio.isPlaying);
	}

	[Fact]
	public void timeStampRuns28800BelowUnixTime()
	{
		Assert.InRange(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 28800 - Utils.getTimeStamp(), -1, 1);
	}

	[Fact]
	public void randomizeArrayShufflesInPlace()
	{
		UnityScript.Lang.Array arr = new UnityScript.Lang.Array(0, 1, 2, 3, 4);
		Assert.Same(arr, Utils.randomizeArray(arr));
		arr.Sort();
		Assert.Equal(new object[] { 0, 1, 2, 3, 4 }, arr.ToArray());
	}

	[Fact]
	public void randomizeBuiltinArrayRepeatsOrderOfSeed()
	{
		object[] a = Utils.randomizeBuiltinArray(new object[] { 1, 2, 3, 4, 5 }, 7);
		Assert.Equal(a, Utils.randomizeBuiltinArray(new object[] { 1, 2, 3, 4, 5 }, 7));
	}

	[Fact]
	public void getCameraTakesLastOfNameOrWarnsNull()
	{
		// A fresh level empties the scene, so only these two cameras exist, both named Main, and
		// the later one must be returned.
		Application.LoadLevel("Cameras");
		new GameObject("Main").AddComponent<Camera>();
		Camera last = new GameObject("Main").AddComponent<Camera>();
		Assert.Same(last, Utils.getCamera("Main"));
		StringWriter warnings = new StringWriter();
		Console.SetError(warnings);
		Assert.Null(Utils.getCamera("UI"));
		Assert.Contains("NO CAMERA", warnings.ToString());
	}
}
