/*
 * Play button: shows BtnPress while held, and on press calls target.Play() before the sound, then
 * moves the title and elements away and flies in the Levels screen that BtnBack later flies out.
 */
using UnityEngine;

[System.Serializable]
public class BtnPlay : MonoBehaviour {
	
	
	//Buttonvariables.js cs file
	public ButtonVariables target;
	
	//Level.js
	public GameObject elements;
	
	//Title
	public GameObject Title;
	
	//Level
	public GameObject Levels;

	//Btn sprite
	public GameObject BtnPress;

	public virtual void OnMouseDown() {
		BtnPress.active = true;
		print("PlayHit");
		target.Play();
		audio.Play();
		// Play animations
		Title.animation.Play("TitleAnimationReturn");
		elements.animation.Play("PlayStagesAnimation");
		Levels.animation.Play("LevelsFlyIn");
	}

	public virtual void OnMouseUp() {
		BtnPress.active = false;
	}

}
