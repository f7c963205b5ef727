/*
 * Moves a projectile every frame along its local x and y axes at speeds set in the inspector, and
 * on entering a trigger tagged Ground, QueenKnifes or Enemy1 spawns the explosion prefab at its
 * own pose and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Bullet1 : MonoBehaviour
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
		// Speeds are units per second scaled by frame time; e.g. bulletSpeed 20 at a deltaTime of
		// 0.02 moves 0.4 units this frame.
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
		
		if (otherObject.gameObject.tag == "QueenKnifes")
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
