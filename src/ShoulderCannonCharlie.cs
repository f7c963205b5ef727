/*
 * Update polls two inputs in a fixed order: first the GUI button, then the touch pad when the
 * controls preference is 0. Whichever input sees S_Config.b_canMonsterShoot as true first clears
 * it and starts RapidFire, so the same frame cannot start a second burst. textAmmo is the only
 * ammo count; it drops by one per projectile and is written to the textBoxAmmo TextMesh after each
 * decrement. Start does not write that text, so it keeps its existing content until the first
 * shot. The flashes likewise keep their authored alpha until then.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Cannon that fires a burst of up to four shots, gated by the shared S_Config.b_canMonsterShoot
/// flag.
/// </summary>
[System.Serializable]
public class ShoulderCannonCharlie : MonoBehaviour {
    
    public GuiRightSideControl gunButton;  
    public GameObject btnShoot;
    public Joystick shootTouchPad;
    public bool mouseOn = false;

    public GameObject muzzelFlash;
    public GameObject muzzelFlash2;
    public GameObject ammo;
    public GameObject textBoxAmmo;
    public int textAmmo;    
    
    private bool canShoot = false;
    public Transform Prefab;
    public Transform Clone;
    public Transform theObject;
    public float rateOfFire = 0.8f;
    /// <summary>
    /// Sets the shared flag back to true on disable, so other code gated by it is not left waiting
    /// on this component.
    /// </summary>
    void OnDisable()
    {
        S_Config.b_canMonsterShoot = true;
    }
    void Start () {         
        
        
        // The button reference is always taken from btnShoot, replacing any value set in the
        // inspector.
        gunButton = (GuiRightSideControl)btnShoot.GetComponent(typeof(GuiRightSideControl));
    }  
    
    // Update is called once per frame
    void Update () {        
        
        if (gunButton.shooting)        
        {
            if(S_Config.b_canMonsterShoot)
            {
                // Clearing before StartCoroutine matters: with ammo the coroutine runs until its
                // first wait, but with none it sets the flag back to true before this call
                // returns.
                S_Config.b_canMonsterShoot = false;                
                StartCoroutine(RapidFire());                        
            }
        }
        
        if(PlayerPrefs.GetInt("controls") == 0)//pure
        {
            // Needs an object named touchEventUnity2 to exist whenever this control mode is
            // active.
            shootTouchPad = (Joystick)GameObject.Find("touchEventUnity2").GetComponent(typeof(Joystick));
            if(S_Config.b_canMonsterShoot)
            {
                if(shootTouchPad.IsFingerDown())
                {
                    S_Config.b_canMonsterShoot = false;
                    StartCoroutine(RapidFire());     
                }
            }
        }
        
    }
    
    /// <summary>
    /// Fires up to four shots. Each shot spawns a projectile, spends one round, updates the display, and
    /// shows the flash for 0.1 s, followed by a 0.05 s gap. The burst takes 4 × 0.15 = 0.6 s, and
    /// the flag is released at its end.
    /// </summary>
    public virtual IEnumerator RapidFire()
    {
        

        // The burst only starts when at least one round remains, and each later shot needs one too,
        // so the burst ends early when the ammo runs out.
        if(textAmmo >= 1)
        {           
            // Spawned at theObject's current position and rotation; each later shot reads them
            // again, so if theObject moves during the burst, later shots start from where it is
            // then.
            Clone = (Transform) Instantiate(Prefab , theObject.position, theObject.rotation);            
            textAmmo = textAmmo-1;
            textBoxAmmo.GetComponent<TextMesh>().text = "" + textAmmo;            
            
            // Both flashes are made fully opaque for the 0.1 s wait and then transparent again;
            // only alpha changes, and the other colour channels are kept.
            float alpha = 1f;
            Color color = muzzelFlash.gameObject.renderer.material.color;
            color.a = alpha;
            muzzelFlash.gameObject.renderer.material.color = color;
            
            
            float alpha2 = 1f;
            Color color2 = muzzelFlash2.gameObject.renderer.material.color;               
            color2.a = alpha2;
            muzzelFlash2.gameObject.renderer.material.color = color2;   
            yield return new WaitForSeconds(0.1f);
            
            alpha = 0;
            color = muzzelFlash.gameObject.renderer.material.color;
            color.a = alpha;
            muzzelFlash.gameObject.renderer.material.color = color;
            
            color2 = muzzelFlash2.gameObject.renderer.material.color;               
            // alpha is 0 at this point, so it also hides the second flash; alpha2 stays 1 until
            // the next shot sets it again.
            color2.a = alpha;
            muzzelFlash2.gameObject.renderer.material.color = color2;   
            
            // This gap before the next shot also runs after the last shot, so the flag is released
            // 0.05 s after the final flash goes off.
            yield return new WaitForSeconds(0.05f);
            
            // textAmmo is public and is read again after each wait, so any change made to it
            // during the burst decides whether this shot fires.
            if(textAmmo >= 1)
            {
                Clone = (Transform) Instantiate(Prefab , theObject.position, theObject.rotation);            
                textAmmo = textAmmo-1;
                textBoxAmmo.GetComponent<TextMesh>().text = "" + textAmmo;
            
                alpha = 1f;
                color = muzzelFlash.gameObject.renderer.material.color;
                color.a = alpha;
                muzzelFlash.gameObject.renderer.material.color = color;
            
            
                alpha2 = 1f;
                color2 = muzzelFlash2.gameObject.renderer.material.color;               
                color2.a = alpha2;
                muzzelFlash2.gameObject.renderer.material.color = color2;   
            
                yield return new WaitForSeconds(0.1f);
            
                alpha = 0;
                color = muzzelFlash.gameObject.renderer.material.color;
                color.a = alpha;
                muzzelFlash.gameObject.renderer.material.color = color;
            
                color2 = muzzelFlash2.gameObject.renderer.material.color;               
                color2.a = alpha;
                muzzelFlash2.gameObject.renderer.material.color = color2;   
            
                yield return new WaitForSeconds(0.05f);
            }
            
            // With textAmmo starting at 2, the first shot and the one above leave 0. This check
            // and the next then fail, and the burst ends after 2 × 0.15 = 0.3 s with the display
            // at 0.
            if(textAmmo >= 1)
            {
                Clone = (Transform) Instantiate(Prefab , theObject.position, theObject.rotation);
                textAmmo = textAmmo-1; 
                textBoxAmmo.GetComponent<TextMesh>().text = "" + textAmmo;
            
                alpha = 1f;
                color = muzzelFlash.gameObject.renderer.material.color;
                color.a = alpha;
                muzzelFlash.gameObject.renderer.material.color = color;
            
            
                alpha2 = 1f;
                color2 = muzzelFlash2.gameObject.renderer.material.color;               
                color2.a = alpha2;
                muzzelFlash2.gameObject.renderer.material.color = color2;   
            
                yield return new WaitForSeconds(0.1f);
            
                alpha = 0;
                color = muzzelFlash.gameObject.renderer.material.color;
                color.a = alpha;
                muzzelFlash.gameObject.renderer.material.color = color;
            
                color2 = muzzelFlash2.gameObject.renderer.material.color;               
                color2.a = alpha;
                muzzelFlash2.gameObject.renderer.material.color = color2;   
            
                yield return new WaitForSeconds(0.05f);
            }
            
            // Last of the four shots. Holding the input with 6 rounds gives a burst of 4, then,
            // once Update restarts it, a burst of 2, then bursts that end at once.
            if(textAmmo >= 1)
            {
                Clone = (Transform) Instantiate(Prefab , theObject.position, theObject.rotation);
                textAmmo = textAmmo-1;
                textBoxAmmo.GetComponent<TextMesh>().text = "" + textAmmo;
            
                alpha = 1f;
                color = muzzelFlash.gameObject.renderer.material.color;
                color.a = alpha;
                muzzelFlash.gameObject.renderer.material.color = color;
            
                alpha2 = 1f;
                color2 = muzzelFlash2.gameObject.renderer.material.color; 
                color2.a = alpha2;
                muzzelFlash2.gameObject.renderer.material.color = color2;
            
                yield return new WaitForSeconds(0.1f);
            
                alpha = 0;
                color = muzzelFlash.gameObject.renderer.material.color;
                color.a = alpha;
                muzzelFlash.gameObject.renderer.material.color = color;
            
                color2 = muzzelFlash2.gameObject.renderer.material.color; 
                color2.a = alpha;
                muzzelFlash2.gameObject.renderer.material.color = color2;

                // After this wait, control falls through to the release below, so a held input can
                // start the next burst on the following Update.
                yield return new WaitForSeconds(0.05f);
            }
           
        }       
        // No separate cooldown follows the burst: firing may restart as soon as the last gap
        // ends, or at once with no ammo.
        S_Config.b_canMonsterShoot = true;
    }
    
}
