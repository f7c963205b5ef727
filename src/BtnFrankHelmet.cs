/*
 * When this object's collider is clicked, hides the new-tab marker and its text, plays the
 * attached sound, shows the pressed state and calls FrankHelmet on target. It then swaps the
 * trophy display for the helmet model, and releasing the click hides the pressed state.
 */
using UnityEngine;

[System.Serializable]
public class BtnFrankHelmet : MonoBehaviour{
	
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
		print("FrankHelmetHit");
		target.FrankHelmet();
		
		Trophies.animation.Play("TrophiesFlyOut_Models");
		
		Model.animation.Play("TrophiesModelFrankHelment_fly_In");
		// PlayQueued holds the rotation until the fly-in clip has finished.
		Model.animation.PlayQueued("TrophiesModelFrankHelment_Rotate");
	}
	public virtual void OnMouseUp ()  
	{
		BtnPress.active = false;
	}
	public virtual void Main () {}
}
