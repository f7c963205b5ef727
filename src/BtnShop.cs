/*
 * Shop button: shows BtnPress while held; on press plays a sound, calls target.Shop() and plays
 * the title, elements and ShopFlyIn animations, the last reversed by BtnBack's ShopFlyOut.
 */
using UnityEngine;

[System.Serializable]
public class BtnShop : MonoBehaviour {
	
	//Buttonvariables.js cs file
	public ButtonVariables target;
	
	//Level.js
	public GameObject elements;
	
	//Title
	public GameObject Title;
	
	//Level
	public GameObject Shop;

	//Btn sprite
	public GameObject BtnPress;
	
	public virtual void OnMouseDown() {
		BtnPress.active = true;
		audio.Play();
		print("ShopHit");
		target.Shop();
		// Play animations
		Title.animation.Play("TitleAnimationReturn");
		elements.animation.Play("PlayStagesAnimation");
		Shop.animation.Play("ShopFlyIn");
		
	}
	
	public virtual void OnMouseUp() {
		BtnPress.active = false;
	}
}
