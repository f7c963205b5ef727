/*
 * Moves a projectile along its local x and y axes each frame and, on entering a trigger tagged
 * Ground or Enemy1, spawns the explosion at its pose and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Bullet6 : MonoBehaviour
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
		amtToMove  = bulletSpeed  * Time.deltaTime;
		amtToSpread  = spreadSpeed  * Time.deltaTime;
		
		transform.Translate (new Vector3(amtToMove, amtToSpread, 0));
	}
	
	public virtual void OnTriggerEnter (Collider otherObject)
	{
		// An object has one tag, so at most one branch runs per contact; Destroy takes effect at
		// the end of the frame.
		if (otherObject.gameObject.tag == "Ground")
		{
			Transform clone = null;
			
			clone =  (Transform) Instantiate(explosion, transform.position, transform.rotation);
			
		 	Destroy(gameObject);
		}

		
		if (otherObject.gameObject.tag == "Enemy1")
		{
			Transform clone = null;
			
			clone =  (Transform) Instantiate(explosion, transform.position, transform.rotation);
			
		 	Destroy(gameObject);
		}
	}
}
