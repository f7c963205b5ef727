/*
 * Turns a turret toward the PlayerAimPoint object and keeps one firing loop running while the
 * player is in range. Aiming starts within 26 units and stops only at 27 or more, so between those
 * distances the last state holds. Update starts RapidFire once per engagement. Leaving range sets
 * canCoroutine, which RapidFire reads to end itself.
 */
using UnityEngine;
using System.Collections;

public class AlienSpiderAim : MonoBehaviour 
{
	GameObject targets;
	GameObject thePlayerAimPoint;

    public GameObject turretPosition;
    
    public bool canAim;
    public bool canShoot;  
    public bool canCoroutine;

    public GameObject gun;
    public Transform Prefab;
    public Transform Clone;
    public Transform theObject;


	void Start()
	{ 
		thePlayerAimPoint = GameObject.FindGameObjectWithTag("PlayerAimPoint");
    }


    void Update()
    {
     if (Vector3.Distance(thePlayerAimPoint.transform.position, turretPosition.transform.position) <= 26)
     {
          canAim = true;
          canCoroutine = false;
     }

	
	if(canAim == true)
	{
	targets = GameObject.FindGameObjectWithTag("PlayerAimPoint");
	// Passing transform.up keeps the turret's current up vector while turning, not world up.
	transform.LookAt(targets.transform, transform.up);

	if(!canShoot)
	{ 
	StartCoroutine(RapidFire());
	canShoot = true;
	}
		
	}

   if(!(Vector3.Distance(thePlayerAimPoint.transform.position, turretPosition.transform.position) < 27))
     {
	      canAim = false;
          canCoroutine = true;
     }

 }
	
	

	/// <summary>
	/// Fires one shot every 2 s while canCoroutine stays false. When the loop ends it clears
	/// canShoot, so only one loop runs at a time.
	/// </summary>
	public IEnumerator RapidFire()
	{
	Clone = (Transform) Instantiate(Prefab, theObject.position, theObject.rotation);

	yield return new WaitForSeconds(2f);
	
	if(canCoroutine == false)
    {
    StartCoroutine("RapidFire"); 
    }
    else
    canShoot = false;
 
	}

}
