/*
 * Moves along its local x and y axes each frame and, on a trigger tagged Ground or Player, spawns
 * the explosion at its pose and deactivates toDestroy with its children instead of destroying
 * anything.
 */
using UnityEngine;

[System.Serializable]
public class tickExplode : MonoBehaviour
{
	public int bulletSpeed;
	public int spreadSpeed;
	public Transform explosion;
	public int bulletStrength;
	public GameObject toDestroy;

	private float amtToMove;
	private float amtToSpread;
	private  int  scoreToAdd;
	public  int  theLevelScore;
	private object ScoreObject;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		amtToMove  = bulletSpeed  * Time.deltaTime;
		amtToSpread  = spreadSpeed  * Time.deltaTime;
		
		transform.Translate (new Vector3(amtToMove, amtToSpread, 0));
	}
	
	public virtual void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.gameObject.tag == "Ground")
		{
			Transform clone = null;
			
			clone =  (Transform) Instantiate(explosion, transform.position, transform.rotation);
			
			// Deactivating rather than destroying keeps the object in the scene; if toDestroy
			// contains this object, Update stops with it.
			toDestroy.SetActiveRecursively(false);
		}
		
		if (otherObject.gameObject.tag == "Player")
		{
			Transform clone = null;
			
			clone =  (Transform) Instantiate(explosion, transform.position, transform.rotation);
			
			toDestroy.SetActiveRecursively(false);
		}
	}
}
