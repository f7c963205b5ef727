/*
 * Turns this object to face the player's aim point while that point is within activeDistance of
 * turretPosition, setting canAim and canShoot. At or beyond that range it clears both flags and
 * raises canCoroutine.
 */
using System;

using UnityEngine;

[Serializable]
public class QueenSpit : MonoBehaviour
{
    private GameObject targets;

    public GameObject thePlayerAimPoint;

    public GameObject turretPosition;

    public bool canAim;

    public bool canShoot;

    public bool canCoroutine;

    public int activeDistance;
   
    public virtual void Start()
    { 
    }
	
	public virtual void  Update ()
	{
	if(!(UnityEngine.Vector3.Distance(this.thePlayerAimPoint.transform.position, this.turretPosition.transform.position) > activeDistance)){{
		canAim = true;
		canCoroutine = false;
		}}
		
	if(canAim)
	{
	targets = this.thePlayerAimPoint;
	
	this.transform.LookAt(targets.transform);
	
	if(canShoot == false)
	canShoot = true;
	}
	
	// At exactly activeDistance both checks pass, so the object still turns this frame but ends it
	// with aiming and shooting off.
	if(!(UnityEngine.Vector3.Distance(this.thePlayerAimPoint.transform.position, this.turretPosition.transform.position) < activeDistance)){{
		canAim = false;
		canShoot = false;
		canCoroutine = true;
		}}
}}
