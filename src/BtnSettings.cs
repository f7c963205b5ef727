/*
 * Settings button: on press it shows BtnPress, resets the two text toggles to their open state,
 * sets Target2.IsActive and Target3.ResetIsActive false, calls target.Sett() and flies in the
 * Settings screen.
 */
using UnityEngine;

[System.Serializable]
public class BtnSettings : MonoBehaviour {
	
	//Buttonvariables.js cs file
	public ButtonVariables target;
	
	//Level.js
	public GameObject elements;
	
	//Title
	public GameObject Title;
	
	//Level
	public GameObject Settings;

	//Btn sprite
	public GameObject BtnPress;
	
	public BtnLanguages Target2;
	
	public GameObject  BtnTxt_Open;
	
	public GameObject  BtnTxt_Close;
	
	public GameObject  ResetBtnTxt_Open;
	
	public GameObject  ResetBtnTxt_Close;
	
	public BtnReset Target3;
	
	public virtual void OnMouseDown() {
		BtnPress.active = true;
		// Each open/close pair is set opposite, so every visit to settings starts with the open
		// texts showing.
		BtnTxt_Open.active = true;
		BtnTxt_Close.active = false;
		ResetBtnTxt_Open.active = true;
		ResetBtnTxt_Close.active = false;
		Target2.IsActive = false;
		Target3.ResetIsActive = false;
		audio.Play();
		print("SettingsHit");
		target.Sett();
		// Play animations
		Title.animation.Play("TitleAnimationReturn");
		elements.animation.Play("PlayStagesAnimation");
		Settings.animation.Play("SettingsFlyIn");
	}

	public virtual void OnMouseUp() {
		BtnPress.active = false;
	}
}
