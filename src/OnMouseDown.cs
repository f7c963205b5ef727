/*
 * Turns touches into OnMouseDown and OnMouseUp messages for on-screen button objects. Each frame,
 * Update raycasts every newly begun touch, messages the object hit, and records which finger
 * pressed crouch or shoot so that finger's lift later releases that button.
 */
using UnityEngine;

[System.Serializable]

public class OnMouseDown : MonoBehaviour {

	public GameObject theObject;
	public GameObject btnCrouch;
	public GameObject btnShoot;
	public GameObject btnJump;

	public GameObject BtnShoot2;
	public GameObject BtnJump2;
	public GameObject BtnCrouch2;
	public GameObject BtnRight2;
	public GameObject BtnRightUp2;
	public GameObject BtnLeft2;
	public GameObject BtnLeftUp2;
	/// <summary>
	/// Only layer 11 is hit (1&lt;&lt;11 = 2048).
	/// </summary>
	public int layerMask=1<<11;
	/// <summary>
	/// The value -1 means no finger recorded yet.
	/// </summary>
	int crouchFinger=-1;
	int shootFinger=-1;

	public virtual void Start () {
		// The lookup by name replaces any Inspector value, so these names must match active scene
		// objects.
		btnCrouch=GameObject.Find("btnCrouch");
		btnShoot=GameObject.Find("btnShoot");
	}
	
	// Update is called once per frame
	public virtual void Update () {
		RaycastHit hitSomething= default(RaycastHit);
		
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{

				// The ray starts from the camera on this same object.
				Ray ray = camera.ScreenPointToRay(Input.GetTouch(i).position);
				
				if(Physics.Raycast(ray,out hitSomething, Mathf.Infinity,layerMask) ){
					hitSomething.transform.gameObject.SendMessage("OnMouseDown");
					theObject=hitSomething.transform.gameObject;
					if(theObject==btnCrouch) crouchFinger=Input.GetTouch(i).fingerId;
					if(theObject==btnShoot) shootFinger=Input.GetTouch(i).fingerId;
				}
				
			}
			else if(Input.GetTouch(i).phase==TouchPhase.Ended)
			{
				// An ended touch releases crouch or shoot only if that finger pressed it, so
				// another finger lifting leaves them held.
				if(Input.GetTouch(i).fingerId==crouchFinger)
				btnCrouch.transform.gameObject.SendMessage("OnMouseUp");
				if(Input.GetTouch(i).fingerId==shootFinger)
				btnShoot.transform.gameObject.SendMessage("OnMouseUp");
			}
			
		}
	}
}
