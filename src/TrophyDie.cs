/*
 * Each time this component starts, it adds one to the saved numberOfDeaths count. Once that count
 * is 40 or more, it reports fp_40Deaths with 100.
 */
using UnityEngine;

[System.Serializable]
public class TrophyDie : MonoBehaviour{
	public int theNumberOfDeaths; 
	// Use this for initialization
	public virtual void Start () {
		theNumberOfDeaths = PlayerPrefs.GetInt("numberOfDeaths"); 
		
		// The count is read before it is written, so a stored 39 becomes 40 and triggers the
		// report.
		PlayerPrefs.SetInt ("numberOfDeaths", theNumberOfDeaths + 1);

		// From 40 onward, this reports again on every start.
		if (PlayerPrefs.GetInt("numberOfDeaths") >= 40)
			GameCenterBinding.reportAchievement("fp_40Deaths", 100);
			
			
			
		print(PlayerPrefs.GetInt("numberOfDeaths"));
	}
	public virtual void Main () {}
}
