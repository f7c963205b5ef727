/*
 * Clicking hides the new-tab marker and text, plays the attached audio, shows BtnPress, calls
 * Scout on target, then flies the trophies out and the scout model in.
 */
using UnityEngine;

[System.Serializable]
public class BtnScout : MonoBehaviour{
	
	public GameObject BtnPress; 
	public ButtonVariables target;
	public GameObject Trophies;
	public GameObject Model;

	public GameObject newTab; 
	public GameObject newTabTxt; 
	public virtual void OnMouseDown ()  
	{
		newTab.active = false; 
		newTabTxt.active = false; 
		
		audio.Play();
		
		BtnPress.active = true;
		print("ScoutHit");
		target.Scout();
		
		Trophies.animation.Play("TrophiesFlyOut_Models");
		
		Model.animation.Play("TrophiesModelScout_fly_In");
		// Spinning is queued behind the fly-in, so it starts only once the model has landed.
		Model.animation.PlayQueued("TrophiesModelScout_Rotate");
	}
	public virtual void OnMouseUp ()  
	{
		BtnPress.active = false;
	}
	public virtual void Main () {}
}
