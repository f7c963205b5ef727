using UnityEngine;

public class GuiScoreControl : MonoBehaviour {
	
	// Score of the level being played.
	public static int theLevelScore;
}
