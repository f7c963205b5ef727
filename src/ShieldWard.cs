/*
 * A shield whose life drops by one point per second on its text mesh until it hides at zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShieldWard : MonoBehaviour {
public GameObject theShield;
public GameObject textBoxLife;
public int textLife;
/// <summary>
/// Static, so every ShieldWard instance shares one gate and only one of them ticks at a time.
/// </summary>
static public bool canCountShield =true;
	
	void Update () {
	StartCoroutine(CountDown());
	if(textLife<=0){
	 theShield.SetActiveRecursively(false);
	}
	}
	public IEnumerator CountDown () {
	if(textLife>=1&&canCountShield){
	canCountShield=false;
	yield return new WaitForSeconds (1);
	textLife-=1;
	textBoxLife.GetComponent<TextMesh>().text = string.Empty +textLife;
	canCountShield=true;
	}
	}

}
