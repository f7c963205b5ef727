/*
 * A click clears the new-tab marker, plays a sound, shows the pressed state, calls Queen on target
 * and animates the models; mouse release hides BtnPress again.
 */
using UnityEngine;

[System.Serializable]
public class BtnQueen : MonoBehaviour{
	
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
		print("QueenHit");
		target.Queen();
		
		// The fly-out clip here is QueenFlyOut, not the TrophiesFlyOut_Models clip the other
		// buttons play.
		Trophies.animation.Play("QueenFlyOut");
		
		Model.animation.Play("QueenFlyIn");
		Model.animation.PlayQueued("QueenRotate");
	}
	public virtual void OnMouseUp ()  
	{
		BtnPress.active = false;
	}
	public virtual void Main () {}
}
