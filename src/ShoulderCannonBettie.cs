/*
 * Fires one projectile per trigger, gated by a shared cooldown flag. Each frame Update checks the
 * GUI button and, when the controls preference is 0, the touch pad. Either input starts RapidFire
 * only if S_Config.b_canMonsterShoot is true, and clears the flag first so only one coroutine runs
 * at a time among code sharing that flag. RapidFire releases the flag when it finishes, and
 * OnDisable also sets it back to true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ShoulderCannonBettie : MonoBehaviour {
    
    public GuiRightSideControl gunButton;  
    public GameObject btnShoot;
    public Joystick shootTouchPad;
    public bool mouseOn = false;

    public GameObject muzzelFlash;
    public GameObject muzzelFlash2;
    
    public GameObject textBoxAmmo;
    public int textAmmo;
    
    private bool canShoot = false;
    public Transform Prefab;
    public Transform Clone;
    public Transform theObject;
    public float rateOfFire = 0.8f;
    void OnDisable()
    {
        S_Config.b_canMonsterShoot = true;
    }
    void Start () {         
        // The display starts from the inspector value of textAmmo; RapidFire rewrites it after
        // each shot.
        textBoxAmmo.GetComponent<TextMesh>().text = "" + textAmmo;
        // Both flashes start hidden by zeroing their material alpha; RapidFire raises it to 1 only
        // during a shot.
        float alphaFlash = 0;
        Color colorFlash = muzzelFlash.gameObject.renderer.material.color;
        colorFlash.a = alphaFlash;
        muzzelFlash.gameObject.renderer.material.color = colorFlash;   
        alphaFlash = 0;
        Color colorFlash2 = muzzelFlash2.gameObject.renderer.material.color;
        colorFlash2.a = alphaFlash;
        muzzelFlash2.gameObject.renderer.material.color = colorFlash2;
        
        // Replaces any inspector value of gunButton with the component on btnShoot.
        gunButton = (GuiRightSideControl)btnShoot.GetComponent(typeof(GuiRightSideControl));
    }  
    
    // Update is called once per frame
    void Update () {        
        
        if (gunButton.shooting)        
        {
            if(S_Config.b_canMonsterShoot)
            {
                // Cleared before starting, so the touch pad check below and later frames see the
                // flag as false and cannot start a second coroutine.
                S_Config.b_canMonsterShoot = false;                
                StartCoroutine(RapidFire());                        
            }
        }
        
        if(PlayerPrefs.GetInt("controls") == 0)//pure
        {
            // Looked up by name every frame while this control mode is active.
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
    
    public virtual IEnumerator RapidFire()
    {
        
        // With no ammo nothing waits, so the flag is released before StartCoroutine returns.
        if(textAmmo >= 1)
        {          
            yield return new WaitForSeconds(0.25f);
           
            textAmmo = textAmmo-1; 
            textBoxAmmo.GetComponent<TextMesh>().text = "" + textAmmo;  
            Clone = (Transform) Instantiate(Prefab , theObject.position, theObject.rotation);           
            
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
            
            alpha2 = 0;
            color2 = muzzelFlash2.gameObject.renderer.material.color;               
            color2.a = alpha2;
            muzzelFlash2.gameObject.renderer.material.color = color2;   
            
            // Holding the input gives one shot per 0.25 + 0.1 + 1 = 1.35 s, plus up to one frame
            // before Update restarts it.
            yield return new WaitForSeconds(1);
            
        }       
        // Released after the cooldown, or at once with no ammo.
        S_Config.b_canMonsterShoot = true;          
    }
    
   
}
