/*
 * Works as a tab: a click activates activeObject with all its children and deactivates each of the
 * twelve other assigned objects recursively. After a click, only activeObject is shown among these
 * thirteen.
 */
using UnityEngine;

[System.Serializable]
public class Btn_Trophies : MonoBehaviour{
	/// <summary>
	/// The object this tab reveals on click.
	/// </summary>
	public GameObject activeObject;
	/// <summary>
	/// inActiveObject1 to inActiveObject12 are all hidden on click, and every one is dereferenced,
	/// so each slot needs an assigned object.
	/// </summary>
	public GameObject inActiveObject1;
	public GameObject inActiveObject2;
	public GameObject inActiveObject3;
	public GameObject inActiveObject4;
	public GameObject inActiveObject5;
	public GameObject inActiveObject6;
	public GameObject inActiveObject7;
	public GameObject inActiveObject8;
	public GameObject inActiveObject9;
	public GameObject inActiveObject10;
	public GameObject inActiveObject11;
	public GameObject inActiveObject12;
	public virtual void OnMouseDown ()  
	{
		// Activation runs first, so if activeObject were also listed as an inactive slot it would
		// end up hidden.
		activeObject.gameObject.SetActiveRecursively(true);	
		inActiveObject1.gameObject.SetActiveRecursively(false);
		inActiveObject2.gameObject.SetActiveRecursively(false);
		inActiveObject3.gameObject.SetActiveRecursively(false);
		inActiveObject4.gameObject.SetActiveRecursively(false);
		inActiveObject5.gameObject.SetActiveRecursively(false);
		inActiveObject6.gameObject.SetActiveRecursively(false);
		inActiveObject7.gameObject.SetActiveRecursively(false);
		inActiveObject8.gameObject.SetActiveRecursively(false);
		inActiveObject9.gameObject.SetActiveRecursively(false);
		inActiveObject10.gameObject.SetActiveRecursively(false);
		inActiveObject11.gameObject.SetActiveRecursively(false);
		inActiveObject12.gameObject.SetActiveRecursively(false);
	}
	public virtual void Main () {}
}
