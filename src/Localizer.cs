/*
 * Holds the English texts for the difficulty menu's string keys and returns the text for a key,
 * cast to string.
 */
using Boo.Lang;

public class Localizer
{
	private static Hash english = new Hash
	{
		{ "diffMenu_chooseDiff", "Choose difficulty" },
		{ "diffMenu_easyDiff", "Easy" },
		{ "diffMenu_mediumDiff", "Medium" },
		{ "diffMenu_hardDiff", "Hard" },
		{ "diffMenu_expertDiff", "Expert" }
	};

	public static string getString(string key)
	{
		return (string)english[key];
	}
}
