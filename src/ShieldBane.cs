/*
 * A shield whose life counter drops by an amount set by each bullet's tag; the count shows on a
 * text mesh, and the shield hides at zero or below.
 */
using UnityEngine;

public class ShieldBane : MonoBehaviour {
public GameObject theShield;
public GameObject textBoxLife;
public int textLife;
public GameObject eBullet1;
	
	
	void Update () {
		if(textLife<=0){
		theShield.SetActiveRecursively(false);
		}
		
	}
	void OnTriggerEnter (Collider otherObject) {
		// Hits only count while life is at least 1, so a Lazer at 3 life leaves -2, and later hits
		// are ignored.
		if(textLife>=1){
			if(otherObject.gameObject.tag=="enemyBullet1"){
				textLife-=1;
				textBoxLife.GetComponent<TextMesh>().text = string.Empty +textLife;
				}
			if(otherObject.gameObject.tag=="enemyBullet2"){
				textLife-=2;
				textBoxLife.GetComponent<TextMesh>().text = string.Empty +textLife;
				}
			if(otherObject.gameObject.tag=="enemyBullet3"){
				textLife-=3;
				textBoxLife.GetComponent<TextMesh>().text = string.Empty +textLife;
				}
			if(otherObject.gameObject.tag=="Lazer"){
				textLife-=5;
				textBoxLife.GetComponent<TextMesh>().text = string.Empty +textLife;
				}
		}
	}
}
