/*
 * When a Player-tagged collider enters, plays the drop clip and destroys this trigger, so it fires
 * once.
 */
using UnityEngine;

public class DropShootScript : MonoBehaviour 
{

	public GameObject ObjectEnter;
	public GameObject dropshootObject;
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag =="Player")
		{
			dropshootObject.animation.Play("0.1.1 Drop Shoot 1");			
			Destroy(this.gameObject);
		}
	}
		
		
}
