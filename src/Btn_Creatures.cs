/*
 * At start, shows theButton and its children only if the saved flag named by thePlayerprefName is
 * 1.
 */
using UnityEngine;

[System.Serializable]
public class Btn_Creatures : MonoBehaviour{
	public GameObject theButton; 
	public string thePlayerprefName; 
	
	// Use this for initialization
	public virtual void Start () {
		
		theButton.SetActiveRecursively(false); 
		
		// An unset key reads as 0, so the button stays hidden.
		if (PlayerPrefs.GetInt(thePlayerprefName) == 1)
			theButton.SetActiveRecursively(true); 
	
	}
	public virtual void Main () {}
}
