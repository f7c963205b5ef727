using UnityEngine;

/// <summary>
/// Game-wide settings and flags shared by the scripts.
/// </summary>
public static class S_Config {

	public static int currentLevel;
	public static GameObject InAppPopUp;
	public static bool hasAdsLoaded;
	// Prefix of the PlayerPrefs keys this game writes.
	public static string gameName = "game";
	public static bool b_creatureActive = false;
	// Shared fire gate of the shoulder cannons.
	public static bool b_canMonsterShoot = true;

	/// <summary>
	/// Stores the level's score and its time in seconds for the given save slot.
	/// </summary>
	public static void saveScore(int slot, int level, int score, int seconds) {
		PlayerPrefs.SetInt(gameName + slot + "level" + level + "score", score);
		PlayerPrefs.SetInt(gameName + slot + "level" + level + "time", seconds);
	}
}
