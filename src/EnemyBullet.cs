/*
 * Moves an enemy projectile along its local x and y axes at per-second speeds and, on a trigger
 * tagged Ground or Player, spawns the explosion at its pose and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class EnemyBullet : MonoBehaviour
{
	public int bulletSpeed;
	public int spreadSpeed;
	public Transform explosion;
	public int bulletStrength;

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
		// With spreadSpeed 0 the shot flies straight along local x; a nonzero value adds a
		// constant sideways drift.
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
			
		 	Destroy(gameObject);
		}
		
		if (otherObject.gameObject.tag == "Player")
		{
			Transform clone = null;
			
			clone =  (Transform) Instantiate(explosion, transform.position, transform.rotation);
			
		 	Destroy(gameObject);
		}
	}
}
