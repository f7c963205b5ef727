/*
 * Holds thirteen trophy objects and thirteen button objects as references. Its Update has an empty
 * body, so the component does nothing each frame and serves only to hold these references.
 */
using UnityEngine;

[System.Serializable]
public class TrophieControl : MonoBehaviour{
	

	/// <summary>
	/// Public GameObject fields are serialized, so each trophy slot is filled in the Unity
	/// Inspector.
	/// </summary>
	public GameObject trophie1;
	public GameObject trophie2;
	public GameObject trophie3;
	public GameObject trophie4;
	public GameObject trophie5; 
	public GameObject trophie6;
	public GameObject trophie7; 
	public GameObject trophie8;
	public GameObject trophie9; 
	public GameObject trophie10;
	public GameObject trophie11; 
	public GameObject trophie12;
	public GameObject trophie13;
	
	/// <summary>
	/// The thirteen button slots are likewise set in the Inspector.
	/// </summary>
	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;
	public GameObject btn4;
	public GameObject btn5;
	public GameObject btn6;
	public GameObject btn7;
	public GameObject btn8;
	public GameObject btn9;
	public GameObject btn10;
	public GameObject btn11;
	public GameObject btn12;
	public GameObject btn13;
	
	
	// Update is called once per frame
	public virtual void Update () {
	}
	public virtual void Main () {}
}
