/*
 * Same projectile pattern with a float forward speed: it travels along its local z axis with a y
 * drift, and on a Ground or Enemy1 trigger it spawns the explosion and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Bullet1TEST : MonoBehaviour
{
	public float bulletSpeed;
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

		// Forward motion is on local z here rather than x, so the prefab has to face its direction
		// of travel along z.
		transform.Translate (new Vector3 (0, amtToSpread, amtToMove));
	}
	
	public virtual void OnTriggerEnter (Collider otherObject)
	{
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
