/*
 * A click hides the new-tab marker and its text, plays a sound, shows the pressed state, calls
 * Turret on target and animates the trophies out and the turret model in.
 */
using UnityEngine;

[System.Serializable]
public class BtnTurret : MonoBehaviour{
	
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
		print("TurretHit");
		target.Turret();
		
		Trophies.animation.Play("TrophiesFlyOut_Models");
		
		Model.animation.Play("TrophiesModelTurret_fly_In");
		// PlayQueued makes the turret spin only after its fly-in ends.
		Model.animation.PlayQueued("TrophiesModelTurret_Rotate");
	}
	public virtual void OnMouseUp ()  
	{
		BtnPress.active = false;
	}
	public virtual void Main () {}
}
