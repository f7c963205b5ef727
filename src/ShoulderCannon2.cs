/*
 * Fires two-shot bursts from a prefab spawn point while a GUI shoot button is held, or, when the
 * controls setting is 0, while a finger is on a touch pad. S_Config.b_canMonsterShoot gates
 * bursts: Update clears it before starting RapidFire, and the coroutine sets it back. OnDisable
 * also sets it back. Each shot takes one ammo, updates a text mesh and briefly shows both muzzle
 * flashes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShoulderCannon2 : MonoBehaviour {
public GuiRightSideControl gunButton;
	public GameObject btnShoot ;
	public Joystick shootTouchPad;
	public bool mouseOn;
  public GameObject muzzelFlash;
	public GameObject muzzelFlash2;
public GameObject textBoxAmmo;
	public int textAmmo;
private bool canShoot=true;
	public Transform Prefab ;
	public Transform Clone ;
	public Transform theObject ;
public float rateOfFire=0.8f;


  public void OnDisable() {
    S_Config.b_canMonsterShoot=true;
   }
		void Start() {
			// Shows the starting ammo and makes both flashes fully transparent, so they only
			// appear while RapidFire sets alpha to 1.
			textBoxAmmo.GetComponent<TextMesh>().text = string.Empty +textAmmo;
			{Color flashColor = muzzelFlash.gameObject.renderer.material.color; flashColor.a = 0.0f; muzzelFlash.gameObject.renderer.material.color = flashColor;}
			{Color flashColor = muzzelFlash2.gameObject.renderer.material.color; flashColor.a = 0.0f; muzzelFlash2.gameObject.renderer.material.color = flashColor;}
		// Caches the button's control script, whose shooting flag Update reads every frame.
		gunButton = (GuiRightSideControl)btnShoot.GetComponent(typeof(GuiRightSideControl));
        }
		
		
		void Update () {
	// Clearing the gate before starting the coroutine means a held button starts one burst at a
	// time, not one per frame.
	if(gunButton.shooting==true&&S_Config.b_canMonsterShoot){
	S_Config.b_canMonsterShoot=false;
	StartCoroutine(RapidFire());
	}

 // With controls at 0, the touch pad is looked up by name every frame and can also fire; both
 // inputs share one gate, so their bursts never overlap.
 if(PlayerPrefs.GetInt("controls")==0){
shootTouchPad=(Joystick)GameObject.Find("touchEventUnity2").GetComponent(typeof(Joystick));
if(S_Config.b_canMonsterShoot&&shootTouchPad.IsFingerDown()){
S_Config.b_canMonsterShoot=false;
StartCoroutine(RapidFire());
} 
}
		}
 
	
	 public IEnumerator RapidFire () {
	// Each burst fires two shots at 1 ammo each, the second only while ammo is left. Each shot
	// shows a 0.1 s flash followed by a 0.15 s pause, so a burst lasts 0.5 s.
	if(textAmmo>=1){
	textAmmo-=1;
	textBoxAmmo.GetComponent<TextMesh>().text = string.Empty +textAmmo;
	// Spawns a projectile at theObject's position and rotation; Clone keeps only the latest one.
	Clone = (Transform) Instantiate(Prefab, theObject.position, theObject.rotation);
	{Color flashColor = muzzelFlash.gameObject.renderer.material.color; flashColor.a = 1f; muzzelFlash.gameObject.renderer.material.color = flashColor;}
	{Color flashColor = muzzelFlash2.gameObject.renderer.material.color; flashColor.a = 1.0f; muzzelFlash2.gameObject.renderer.material.color = flashColor;}
	yield return new WaitForSeconds (0.1f);
	{Color flashColor = muzzelFlash.gameObject.renderer.material.color; flashColor.a = 0.0f; muzzelFlash.gameObject.renderer.material.color = flashColor;}
	{Color flashColor = muzzelFlash2.gameObject.renderer.material.color; flashColor.a = 0.0f; muzzelFlash2.gameObject.renderer.material.color = flashColor;}
	yield return new WaitForSeconds (0.15f);
	
	
	// Checked again because the first shot may have used the last round: with 1 ammo, one shot
	// fires and 0 is left.
	if(textAmmo>=1){
	textAmmo-=1;
	textBoxAmmo.GetComponent<TextMesh>().text = string.Empty +textAmmo;
	Clone = (Transform) Instantiate(Prefab, theObject.position, theObject.rotation);
	{Color flashColor = muzzelFlash.gameObject.renderer.material.color; flashColor.a = 1f; muzzelFlash.gameObject.renderer.material.color = flashColor;}
	{Color flashColor = muzzelFlash2.gameObject.renderer.material.color; flashColor.a = 1.0f; muzzelFlash2.gameObject.renderer.material.color = flashColor;}
	yield return new WaitForSeconds (0.1f);
	{Color flashColor = muzzelFlash.gameObject.renderer.material.color; flashColor.a = 0.0f; muzzelFlash.gameObject.renderer.material.color = flashColor;}
	{Color flashColor = muzzelFlash2.gameObject.renderer.material.color; flashColor.a = 0.0f; muzzelFlash2.gameObject.renderer.material.color = flashColor;}
	yield return new WaitForSeconds (0.15f);
	}
	}
	// The gate reopens here, 0.5 s after the burst began, or at once with no ammo.
	S_Config.b_canMonsterShoot=true;
	}
}
