/*
 * Trophies button: on press hides newTab and newTabTxt, plays a sound, shows BtnPress, calls
 * target.Troph() and flies in the Trophies screen; release hides BtnPress again.
 */
using UnityEngine;

[System.Serializable]
public class BtnTrophies : MonoBehaviour {
	
	//Buttonvariables.js cs file
	public ButtonVariables target;
	
	//Level.js
	public GameObject elements;
	
	//Title
	public GameObject Title;
	
	//Level
	public GameObject Trophies;

	//Btn sprite
	public GameObject BtnPress;
	
	public GameObject newTab;
	
	public GameObject newTabTxt;

	/// <summary>
	/// Nothing in this file shows newTab again, so once hidden here it stays hidden on later
	/// visits.
	/// </summary>
	public virtual void OnMouseDown() {		newTab.active = false;
		newTabTxt.active = false;
		audio.Play();
		BtnPress.active = true;
		print("TrphiesHit");
		target.Troph();
		// Play animations
		Title.animation.Play("TitleAnimationReturn");
		elements.animation.Play("PlayStagesAnimation");
		Trophies.animation.Play("TrophiesFlyIn");
	}
	
	public virtual void OnMouseUp() {
		BtnPress.active = false;
	}
}
