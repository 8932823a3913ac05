/*
 * Runs the difficulty choice screen. Awake sets the localized font, material and text of every
 * label. Start fades in from black, slides the four buttons in and registers each with
 * InteractionUtils so that a press calls a named handler on this object. A choice shakes the
 * button, plays its sound, fades to black, stores the difficulty and loads the puzzle menu
 * preloader; Escape instead fades and loads the main menu. The shared pressed flag lets only the
 * first of these actions run, and OnDestroy unregisters the buttons.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DifficultyMain : MonoBehaviour
{
	public GameObject easyButton;

	public GameObject mediumButton;

	public GameObject hardButton;

	public GameObject expertButton;

	public TextMesh chooseDiffLabel;

	public TextMesh chooseDiffLabelShadow;

	public TextMesh diffEasyLabel;

	public TextMesh diffMediumLabel;

	public TextMesh diffHardLabel;

	public TextMesh diffExpertLabel;

	/// <summary>
	/// Set by the first choice or back press and never cleared, so later presses start coroutines
	/// that return at once.
	/// </summary>
	private bool pressed;

	public virtual void Awake()
	{
		chooseDiffLabel.font = FontLocalizer.getFont(FontType.Special);
		chooseDiffLabel.renderer.material = FontLocalizer.getFontColor(FontType.Special, FontColor.White);
		chooseDiffLabel.text = Localizer.getString("diffMenu_chooseDiff");
		chooseDiffLabelShadow.font = FontLocalizer.getFont(FontType.Special);
		// Same font and text as the title label, but with the grey material instead of white.
		chooseDiffLabelShadow.renderer.material = FontLocalizer.getFontColor(FontType.Special, FontColor.Grey);
		chooseDiffLabelShadow.text = Localizer.getString("diffMenu_chooseDiff");
		diffEasyLabel.font = FontLocalizer.getFont(FontType.Special);
		diffEasyLabel.renderer.material = FontLocalizer.getFontColor(FontType.Special, FontColor.White);
		diffEasyLabel.text = Localizer.getString("diffMenu_easyDiff");
		diffMediumLabel.font = FontLocalizer.getFont(FontType.Special);
		diffMediumLabel.renderer.material = FontLocalizer.getFontColor(FontType.Special, FontColor.White);
		diffMediumLabel.text = Localizer.getString("diffMenu_mediumDiff");
		diffHardLabel.font = FontLocalizer.getFont(FontType.Special);
		diffHardLabel.renderer.material = FontLocalizer.getFontColor(FontType.Special, FontColor.White);
		diffHardLabel.text = Localizer.getString("diffMenu_hardDiff");
		diffExpertLabel.font = FontLocalizer.getFont(FontType.Special);
		diffExpertLabel.renderer.material = FontLocalizer.getFontColor(FontType.Special, FontColor.White);
		diffExpertLabel.text = Localizer.getString("diffMenu_expertDiff");
	}

	public virtual void Start()
	{
		StartCoroutine(BlackFader.instance.fadeOut());
		// MoveFrom places each button at the given x/y and eases it back to where it was placed,
		// over 1 second after a 0.5 second delay. Easy and hard start at x -13, medium and expert
		// at 13; the first two start at y 9, the last two at -9.
		iTween.MoveFrom(easyButton, new Hash { { "x", -13 }, { "y", 9 }, { "time", 1 }, { "delay", 0.5f }, { "easetype", "easeOutBounce" } });
		iTween.MoveFrom(mediumButton, new Hash { { "x", 13 }, { "y", 9 }, { "time", 1 }, { "delay", 0.5f }, { "easetype", "easeOutBounce" } });
		iTween.MoveFrom(hardButton, new Hash { { "x", -13 }, { "y", -9 }, { "time", 1 }, { "delay", 0.5f }, { "easetype", "easeOutBounce" } });
		iTween.MoveFrom(expertButton, new Hash { { "x", 13 }, { "y", -9 }, { "time", 1 }, { "delay", 0.5f }, { "easetype", "easeOutBounce" } });
		// The handler is named by a string, so renaming onEasyButtonPressed or its siblings
		// silently breaks the press.
		InteractionUtils.addObject(easyButton, "onEasyButtonPressed", this.gameObject);
		InteractionUtils.addObject(mediumButton, "onMediumButtonPressed", this.gameObject);
		InteractionUtils.addObject(hardButton, "onHardButtonPressed", this.gameObject);
		InteractionUtils.addObject(expertButton, "onExpertButtonPressed", this.gameObject);
	}

	private void onEasyButtonPressed()
	{
		StartCoroutine(onDifficultyChosen(Difficulty.Easy));
	}

	private void onMediumButtonPressed()
	{
		StartCoroutine(onDifficultyChosen(Difficulty.Medium));
	}

	private void onHardButtonPressed()
	{
		StartCoroutine(onDifficultyChosen(Difficulty.Hard));
	}

	private void onExpertButtonPressed()
	{
		StartCoroutine(onDifficultyChosen(Difficulty.Expert));
	}

	private IEnumerator onDifficultyChosen(Difficulty diff)
	{
		if (!pressed)
		{
			pressed = true;
			GameObject btn = null;
			if (diff == Difficulty.Easy)
			{
				btn = easyButton;
			}
			else if (diff == Difficulty.Medium)
			{
				btn = mediumButton;
			}
			else if (diff == Difficulty.Hard)
			{
				btn = hardButton;
			}
			else if (diff == Difficulty.Expert)
			{
				btn = expertButton;
			}
			iTween.ShakePosition(btn, new Hash { { "time", 0.3f }, { "x", 0.2f } });
			btn.audio.Play();
			// Waiting for the fade to finish keeps the shake and sound visible, and the screen
			// black, before the difficulty is saved as an int and the scene changes.
			yield return StartCoroutine(BlackFader.instance.fadeIn());
			Configuration.lastPlayedDifficulty((int)diff);
			Application.LoadLevel(Scenes.PUZZLE_MENU_PRELOADER);
		}
	}

	public virtual void Update()
	{
		// Escape goes back only while no popup is active.
		if (Input.GetKeyDown(KeyCode.Escape) && !PopupManager.isPopupActive())
		{
			StartCoroutine(backPressed());
		}
	}

	private IEnumerator backPressed()
	{
		if (!pressed)
		{
			pressed = true;
			yield return StartCoroutine(BlackFader.instance.fadeIn());
			Application.LoadLevel(Scenes.MAIN_MENU);
		}
	}

	public virtual void OnDestroy()
	{
		// Undoes the four addObject registrations made in Start.
		InteractionUtils.removeObject(easyButton);
		InteractionUtils.removeObject(mediumButton);
		InteractionUtils.removeObject(hardButton);
		InteractionUtils.removeObject(expertButton);
	}
}
