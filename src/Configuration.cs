/*
 * Saves the chosen difficulty's number under lastPlayedDifficulty in player preferences.
 */
using UnityEngine;

public class Configuration
{
	public static void lastPlayedDifficulty(int diff)
	{
		PlayerPrefs.SetInt("lastPlayedDifficulty", diff);
	}
}
