using UnityEngine;
using System.Collections;

public class AlienScoutAim : MonoBehaviour 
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

    public int activeDistance;

	void Start()
	{ 
		thePlayerAimPoint = GameObject.FindGameObjectWithTag("PlayerAimPoint");
    }


    /// <summary>
    /// Aiming turns on at or within activeDistance and turns off at or beyond it.
    /// </summary>
    void Update()
    {
     if (Vector3.Distance(thePlayerAimPoint.transform.position, turretPosition.transform.position) <= activeDistance)
     {
          canAim = true;
          canCoroutine = false;
     }

	
	if(canAim == true)
	{
	targets = GameObject.FindGameObjectWithTag("PlayerAimPoint");
	transform.LookAt(targets.transform);

	// canShoot stops a second firing loop from starting while one is already running. Only the
	// loop clears it, when it ends.
	if(!canShoot)
	{ 
	StartCoroutine(RapidFire());
	canShoot = true;
	}
		
	}

   if(!(Vector3.Distance(thePlayerAimPoint.transform.position, turretPosition.transform.position) < activeDistance))
     {
	      canAim = false;
          canCoroutine = true;
     }

 }
	
	

	/// <summary>
	/// Fires two shots 0.1 s apart, then waits 4.05 s. It repeats while canCoroutine is false.
	/// Leaving range sets it to true, which ends the loop after the current cycle; coming back
	/// before then keeps the same loop going.
	/// </summary>
	public IEnumerator RapidFire()
	{
	Clone = (Transform) Instantiate(Prefab, theObject.position, theObject.rotation);

	yield return new WaitForSeconds(.05f);
	yield return new WaitForSeconds(.05f);

	Clone = (Transform) Instantiate(Prefab, theObject.position, theObject.rotation);
	
	yield return new WaitForSeconds(.05f);

	yield return new WaitForSeconds(4f);
	

	if(canCoroutine == false)
    {
    StartCoroutine("RapidFire"); 
    }
    else
    canShoot = false;
 
	}

}
