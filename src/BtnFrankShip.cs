/*
 * A click hides the new-tab marker and text, plays this object's audio, shows BtnPress and calls
 * FrankShip on target. It then flies the trophies out and the ship model in.
 */
using UnityEngine;

[System.Serializable]
public class BtnFrankShip : MonoBehaviour{
	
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
		print("FrankShipHit");
		target.FrankShip();
		
		Trophies.animation.Play("TrophiesFlyOut_Models");
		
		Model.animation.Play("TrophiesModelFrankShip_fly_In");
		// Queued, so the ship starts spinning only after it has finished flying in.
		Model.animation.PlayQueued("TrophiesModelFrankShip_Rotate");
	}
	public virtual void OnMouseUp ()  
	{

		BtnPress.active = false;
	}
	public virtual void Main () {}
}
