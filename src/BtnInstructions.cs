/*
 * Instructions button: shows BtnPress while the mouse is held, and on press plays a sound, calls
 * target.Instruc() on the shared ButtonVariables, then plays the title, elements and Instructions
 * fly-in animations.
 */
using UnityEngine;

[System.Serializable]
public class BtnInstructions : MonoBehaviour {
	
	//Buttonvariables.js cs file
	public ButtonVariables target;
	
	//Level.js
	public GameObject elements;
	
	//Title
	public GameObject Title;
	
	//Level
	public GameObject Instructions;

	//Btn sprite
	public GameObject BtnPress;
	
	public virtual void OnMouseDown() {
		BtnPress.active = true;
		audio.Play();
		print("InstructionsHit");
		target.Instruc();
		// Play animations
		Title.animation.Play("TitleAnimationReturn");
		elements.animation.Play("PlayStagesAnimation");
		Instructions.animation.Play("InstructionsFlyIn");
	}

	public virtual void OnMouseUp() {
		BtnPress.active = false;
	}
}
