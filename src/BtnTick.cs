/*
 * Clicking hides the new-tab marker, plays the attached audio, shows BtnPress, calls Tick on
 * target and swaps the trophy display for the Tick object.
 */
using UnityEngine;

[System.Serializable]
public class BtnTick : MonoBehaviour{
	
	public GameObject BtnPress; 
	public ButtonVariables target;
	public GameObject Trophies;
	public GameObject Tick;

	public GameObject newTab; 
	public GameObject newTabTxt; 
	public virtual void OnMouseDown ()  
	{
		newTab.active = false; 
		newTabTxt.active = false; 
		
		audio.Play();
		
		BtnPress.active = true;
		print("TickHit");
		target.Tick();
		
		Trophies.animation.Play("TrophiesFlyOut_Models");
		
		Tick.animation.Play("TrophiesModelTick_fly_In");
		// The rotation clip waits in the queue until the fly-in has played out.
		Tick.animation.PlayQueued("TrophiesModelTick_Rotate");
	}
	public virtual void OnMouseUp ()  
	{
		BtnPress.active = false;
	}
	public virtual void Main () {}
}
