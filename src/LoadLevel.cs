/*
 * Clicking this object shows a loading screen, stores a talkNum and talkNext pair in PlayerPrefs
 * for the chosen level, then loads the scene for S_Config.currentLevel. Levels 5, 9, 13 and values
 * outside 0–13 write nothing, so earlier stored values stay.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour {

	public GameObject loadingScreen;
	
	/// <summary>
	/// Unity calls this when the mouse is pressed over this object's collider.
	/// </summary>
	void  OnMouseDown (){
		loadingScreen.SetActiveRecursively(true);
		int levelToLoad = S_Config.currentLevel;
		// Logs the stored levelNumberToPlay key, whereas levelToLoad comes from S_Config.
		Debug.Log("LEVEL NUMBER TO PLAY " + PlayerPrefs.GetInt("levelNumberToPlay"));

		// For example, level 3 stores talkNum 20 and talkNext 72.
		if(levelToLoad == 0)
		{
			PlayerPrefs.SetInt("talkNum", 1);
			PlayerPrefs.SetInt("talkNext", 1);
		}
		else
			if(levelToLoad == 1)
		{
			PlayerPrefs.SetInt("talkNum", 10);
			PlayerPrefs.SetInt("talkNext", 23);
		}
		else
			if(levelToLoad == 2)
		{
			PlayerPrefs.SetInt("talkNum", 11);
			PlayerPrefs.SetInt("talkNext", 36);
		}
		else
			if(levelToLoad == 3)
		{
			PlayerPrefs.SetInt("talkNum", 20);
			PlayerPrefs.SetInt("talkNext", 72);
		}
		else
			if(levelToLoad == 4)
		{
			PlayerPrefs.SetInt("talkNum", 12);
			PlayerPrefs.SetInt("talkNext", 40);
		}
		else
			if(levelToLoad == 5)
		{
		}
		else
			if(levelToLoad == 6)
		{
			PlayerPrefs.SetInt("talkNum", 13);
			PlayerPrefs.SetInt("talkNext", 45);
		}
		else
			if(levelToLoad == 7)
		{
			PlayerPrefs.SetInt("talkNum", 21);
			PlayerPrefs.SetInt("talkNext", 75);
		}
		else
			if(levelToLoad == 8)
		{
			PlayerPrefs.SetInt("talkNum", 14);
			PlayerPrefs.SetInt("talkNext", 50);
		}
		else
			if(levelToLoad == 9)
		{
		}
		else
			if(levelToLoad == 10)
		{
			PlayerPrefs.SetInt("talkNum", 16);
			PlayerPrefs.SetInt("talkNext", 61);
		}
		else
			if(levelToLoad == 11)
		{
			PlayerPrefs.SetInt("talkNum", 17);
			PlayerPrefs.SetInt("talkNext", 67);
		}
		else
			if(levelToLoad == 12)
		{
			PlayerPrefs.SetInt("talkNum", 19);
			PlayerPrefs.SetInt("talkNext", 69);
		}
		else
			if(levelToLoad == 13)
		{
		}
		
		// currentLevel 4 loads scene "level4".
		Application.LoadLevel("level" + levelToLoad);
	}
}
