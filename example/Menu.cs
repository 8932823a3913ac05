// Plays Unity's part: builds the menu's scene, sends Unity's messages, runs frames, taps buttons.
using System;
using UnityEngine;

/// <summary>
/// Builds the difficulty menu's scene by hand and drives it from arguments. open must come first:
/// it empties the scene, adds the fader, the menu, four buttons and six labels, then messages every
/// object. settle runs frames until no coroutine is waiting.
/// </summary>
public class Menu
{
	public static DifficultyMain open()
	{
		// This comes first because every new GameObject joins the scene list that this call
		// empties.
		Application.LoadLevel("DifficultyMenu");
		new GameObject("BlackFader").AddComponent<BlackFader>();
		DifficultyMain menu = new GameObject("DifficultyMain").AddComponent<DifficultyMain>();
		menu.easyButton = button(-3, 2);
		menu.mediumButton = button(3, 2);
		menu.hardButton = button(-3, -2);
		menu.expertButton = button(3, -2);
		menu.chooseDiffLabel = label();
		menu.chooseDiffLabelShadow = label();
		menu.diffEasyLabel = label();
		menu.diffMediumLabel = label();
		menu.diffHardLabel = label();
		menu.diffExpertLabel = label();
		Application.SendToScene("Awake");
		Application.SendToScene("Start");
		return menu;
	}

	private static GameObject button(float x, float y)
	{
		GameObject b = new GameObject("button");
		b.transform.position = new Vector3(x, y, 0);
		b.AddComponent<DifficultyButton>();
		return b;
	}

	private static TextMesh label()
	{
		return new GameObject("label").AddComponent<TextMesh>();
	}

	public static void settle()
	{
		while (Application.RunFrame())
		{
		}
	}

	public static void Main(string[] args)
	{
		DifficultyMain menu = open();
		settle();
		Console.WriteLine(string.Join(" | ", menu.chooseDiffLabel.text, menu.diffEasyLabel.text, menu.diffMediumLabel.text, menu.diffHardLabel.text, menu.diffExpertLabel.text));
		foreach (string arg in args)
		{
			// Any other argument, such as hard, names a Button field that is read by reflection,
			// and an unknown name throws.
			if (arg == "escape")
				Application.RunFrame(KeyCode.Escape);
			else
				InteractionUtils.objectTapped((GameObject)typeof(DifficultyMain).GetField(arg + "Button").GetValue(menu));
			settle();
		}
		// If nothing was saved, the default -1 prints as -1.
		Console.WriteLine("loaded " + Application.loadedLevelName + ", last played " + (Difficulty)PlayerPrefs.GetInt("lastPlayedDifficulty", -1));
	}
}
