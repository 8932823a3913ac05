/// <summary>
/// Level names: escape leads to the main menu, and a choice leads to the puzzle preloader.
/// </summary>
public class Scenes
{
	public static string MAIN_MENU = "MainMenu";

	public static string PUZZLE_MENU_PRELOADER = "PuzzleMenuPreloader";
}
