/*
 * On click, clears the new-tab marker and text, plays a sound, shows the pressed state and calls
 * Spider on target. It then flies the trophies out and the Spider object in.
 */
using UnityEngine;

[System.Serializable]
public class BtnSpider : MonoBehaviour{
	
	public GameObject BtnPress; 
	public ButtonVariables target;
	public GameObject Trophies;
	public GameObject Spider;
	
	public GameObject newTab; 
	public GameObject newTabTxt; 
	public virtual void OnMouseDown ()  
	{
		newTab.active = false; 
		newTabTxt.active = false; 
		
		audio.Play();
		
		BtnPress.active = true;
		print("SpiderHit");
		target.Spider();
		
		Trophies.animation.Play("TrophiesFlyOut_Models");
		
		Spider.animation.Play("TrophiesModelSpider_fly_In");
		// Queued, so the spider rotates only after its fly-in clip completes.
		Spider.animation.PlayQueued("TrophiesModelSpider_Rotate");
	}
	public virtual void OnMouseUp ()  
	{
		BtnPress.active = false;
	}
	public virtual void Main () {}
}
