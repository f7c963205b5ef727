using UnityEngine;

/// <summary>
/// LoadingScene's script: loads the level that was set before LoadingScene was loaded.
/// </summary>
public class S_WaitForLevelToLoad : MonoBehaviour {
	
	public static string levelToLoad;
	
	void Start () {
		Application.LoadLevel(levelToLoad);
	}
}
