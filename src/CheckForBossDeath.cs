/*
 * Ends a boss fight once. Update polls the health component each frame and starts the fadeOut
 * coroutine a single time once enemyLife reaches zero or below. fadeOut takes the first set flag
 * in the order boss1, boss2, boss3, boss5. It then adds to the stored "NewLevelScore" preference,
 * waits two seconds, reports an achievement and saves the level score with elapsed time. Last, it
 * zeroes the running level score and loads the loading scene with a target scene name.
 */
using System.Collections;

[System.Serializable]
public class CheckForBossDeath : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject thePlayerAimPoint;
	public UnityEngine.GameObject audioObject;
	public QueenBossHealth target;
	public QueenBossHealth targetQueen;
	public UnityEngine.GameObject talkTrigger;
	public UnityEngine.GameObject blackOut;
	public UnityEngine.GameObject setLazOff;
	public UnityEngine.GameObject changeItem;
	public UnityEngine.GameObject txt;
	public bool isQueen;
	[System.NonSerialized]
	public static bool noReset;
	public bool boss1;
	public bool boss2;
	public bool boss3;
	public bool boss4;
	public bool boss5;
	public int actualScore;
	public int scoreToAdd;
	/// <summary>
	/// Latch that starts true and is cleared on the first death frame, so later frames with
	/// enemyLife still at or below zero do not start fadeOut again.
	/// </summary>
	private bool canPlayDeath;
	
	public CheckForBossDeath()
	{
		canPlayDeath = true;
	}
	
	static CheckForBossDeath()
	{
		noReset = false;
	}
	
	public virtual void Update()
	{
		bool dead = target.enemyLife <= 0;
		bool check = canPlayDeath && dead;
		if (check)
		{
			canPlayDeath = false;
			StartCoroutine(fadeOut());
		}
	}
	
	public virtual System.Collections.IEnumerator fadeOut() //fadeOut was made to wait for everything including last hit with sword
	{
		if (boss1)
		{
		  	// GetInt gives 0 when the key is absent, so a first clear stores just scoreToAdd; the
		  	// preference is written before the two-second wait.
		  	actualScore = UnityEngine.PlayerPrefs.GetInt("NewLevelScore");
		  	UnityEngine.PlayerPrefs.SetInt("NewLevelScore", actualScore+scoreToAdd);
		  	FlurryBinding.endTimedEvent("Boss 1");
		  	yield return new UnityEngine.WaitForSeconds(2);
		  	GameCenterBinding.reportAchievement("fp_enotac", 100);
		  	// saveScore reads theLevelScore before the next line zeroes it, so the two lines must
		  	// stay in this order; the elapsed time is truncated, e.g. 93.7 seconds is saved as 93.
		  	S_Config.saveScore(0, S_Config.currentLevel, GuiScoreControl.theLevelScore, (int)UnityEngine.Time.timeSinceLevelLoad);
		  	GuiScoreControl.theLevelScore = 0; // reset the level score
		  	// levelToLoad is static, so the value set here outlives the scene change that
		  	// LoadLevel starts on the next line.
		  	S_WaitForLevelToLoad.levelToLoad = "Stages";
		  	UnityEngine.Application.LoadLevel("LoadingScene");
		}
		else
		{
			if (boss2)
			{
			  	actualScore = UnityEngine.PlayerPrefs.GetInt("NewLevelScore");
			  	UnityEngine.PlayerPrefs.SetInt("NewLevelScore", actualScore+scoreToAdd);
			  	FlurryBinding.endTimedEvent("Boss 2");
			  	yield return new UnityEngine.WaitForSeconds(2);
			  	GameCenterBinding.reportAchievement("fp_linosh", 100);
			  	S_Config.saveScore(0, S_Config.currentLevel, GuiScoreControl.theLevelScore, (int)UnityEngine.Time.timeSinceLevelLoad);
			  	GuiScoreControl.theLevelScore = 0; // reset the level score
			  	S_WaitForLevelToLoad.levelToLoad = "Stages";
			  	UnityEngine.Application.LoadLevel("LoadingScene");
			}
			else
			{
				if (boss3)
				{
				  	actualScore = UnityEngine.PlayerPrefs.GetInt("NewLevelScore");
				  	UnityEngine.PlayerPrefs.SetInt("NewLevelScore", actualScore+scoreToAdd);
				  	FlurryBinding.endTimedEvent("Boss 3");
				  	yield return new UnityEngine.WaitForSeconds(2);
				  	GameCenterBinding.reportAchievement("fp_kekrall", 100);
				  	S_Config.saveScore(0, S_Config.currentLevel, GuiScoreControl.theLevelScore, (int)UnityEngine.Time.timeSinceLevelLoad);
				  	GuiScoreControl.theLevelScore = 0; // reset the level score
				  	S_WaitForLevelToLoad.levelToLoad =  "Stages";
				  	UnityEngine.Application.LoadLevel("LoadingScene");
				}
				else
				{
					if (boss5)
					{
					  	// Appends the fixed token, ending with a bar, to whatever string is
					  	// already stored under gameName plus "sup".
					  	UnityEngine.PlayerPrefs.SetString(S_Config.gameName+"sup", (UnityEngine.PlayerPrefs.GetString(S_Config.gameName+"sup")+"0009|"));
					  	FlurryBinding.endTimedEvent("Boss 5");					  	
					  	actualScore = UnityEngine.PlayerPrefs.GetInt("NewLevelScore");
					  	// This boss adds 25 times scoreToAdd, e.g. a scoreToAdd of 40 adds 1000 to
					  	// the stored score.
					  	UnityEngine.PlayerPrefs.SetInt("NewLevelScore", actualScore+(scoreToAdd*25));
					  	yield return new UnityEngine.WaitForSeconds(2);
					  	GameCenterBinding.reportAchievement("fp_amElam", 100);
					  	S_Config.saveScore(0, S_Config.currentLevel, GuiScoreControl.theLevelScore, (int)UnityEngine.Time.timeSinceLevelLoad);
					  	GuiScoreControl.theLevelScore = 0; // reset the level score
					  	// Unlike the other branches, the loading scene is pointed at "Movie4"
					  	// rather than "Stages".
					  	S_WaitForLevelToLoad.levelToLoad = "Movie4";
					  	UnityEngine.Application.LoadLevel("LoadingScene");
					}
				}
			}
		}
	}
}
