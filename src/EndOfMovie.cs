/*
 * Stores "Stages" in S_WaitForLevelToLoad.levelToLoad and then loads LoadingScene. FinalMovieEnd
 * does the same after ten seconds.
 */
using UnityEngine;
using System.Collections;

public class EndOfMovie : MonoBehaviour 
{

	public void MovieEnd()
	{
	 S_WaitForLevelToLoad.levelToLoad = "Stages";
     Application.LoadLevel("LoadingScene");
    }
	
	public IEnumerator FinalMovieEnd()
	{
		yield return new WaitForSeconds(10);
	 S_WaitForLevelToLoad.levelToLoad = "Stages";
     Application.LoadLevel("LoadingScene");
    }
}
