/*
 * Keeps the player's health in the PlayerPrefs key "thePlayerHealth". Start resets the stored
 * value to 100, and Update copies it into a private field every frame. When another collider
 * enters this object's trigger, its tag sets the damage. The handler then spawns the explosion
 * prefab at this object's position, subtracts the damage, writes the new total back to PlayerPrefs
 * and raises the static hit flag. Health is not clamped, so it can go below zero.
 */
using UnityEngine;

[System.Serializable]
public class HealthScoreControl : MonoBehaviour
{
	/// <summary>
	/// Working copy of the stored health; Update refreshes it each frame, so hits subtract from the
	/// latest saved value.
	/// </summary>
	private int playerHealth;
	public int changingPlayerHealth;
	public Transform explosion;
	/// <summary>
	/// Static, so it is shared by every instance; this class sets it to true on each hit but never
	/// clears it.
	/// </summary>
	public static bool playerIsHit = false;
	
	public virtual void  Start()
	{
		// Overwrites any saved value whenever this component starts.
		PlayerPrefs.SetInt("thePlayerHealth", 100);
	}
	
	public virtual void  Update()
	{
		playerHealth = PlayerPrefs.GetInt("thePlayerHealth");
	}
	
	public virtual void OnTriggerEnter(Collider otherObject)
	{
		// Each tag check is a separate if, but a collider has only one tag, so at most one branch
		// runs per contact.
		if (otherObject.gameObject.tag == "bullets")
		{
			playerIsHit = true;
			Transform hitExplosion;
			hitExplosion = (Transform) Instantiate(explosion, transform.position, transform.rotation);
			// For example, 100 becomes 95 after one hit.
			playerHealth = playerHealth - 5;
			audio.Play(); 
			// Saving right away matters because the next Update reloads the field from PlayerPrefs
			// and would otherwise restore the old total.
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
			// Removing the projectile stops it from triggering this object again.
			DestroyObject(otherObject.gameObject);
		}
		
		if (otherObject.gameObject.tag == "bullets2")
		{
			playerIsHit = true;
			Transform hitExplosion2;
			hitExplosion2 = (Transform) Instantiate(explosion, transform.position, transform.rotation);
			playerHealth = playerHealth - 5;
			audio.Play(); 
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth); 
			DestroyObject(otherObject.gameObject);
		}
		
		if (otherObject.gameObject.tag == "bullets3")
		{
			playerIsHit = true;
			Transform hitExplosion3;
			hitExplosion3 = (Transform) Instantiate(explosion, transform.position, transform.rotation);
			playerHealth = playerHealth - 5;
			audio.Play(); 
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth); 
			DestroyObject(otherObject.gameObject);
		}
		
		if (otherObject.gameObject.tag == "bullets10")
		{
			playerIsHit = true;
			Transform hitExplosion5;
			hitExplosion5 = (Transform) Instantiate(explosion, transform.position, transform.rotation);
			playerHealth = playerHealth - 5;
			audio.Play(); 
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth); 
			DestroyObject(otherObject.gameObject);
		}
		
		if (otherObject.gameObject.tag == "bullets20")
		{
			playerIsHit = true;
			Transform hitExplosion6;
			hitExplosion6 = (Transform) Instantiate(explosion, transform.position, transform.rotation);
			playerHealth = playerHealth - 5;
			audio.Play(); 
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth); 
			DestroyObject(otherObject.gameObject);
		}
		
		if (otherObject.gameObject.tag == "enemy")
		{
			playerIsHit = true;
			Transform hitExplosion4;
			hitExplosion4 = (Transform) Instantiate(explosion, transform.position, transform.rotation);
			playerHealth = playerHealth - 5;
			audio.Play(); 
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
			DestroyObject(otherObject.gameObject);
		}
		
		if (otherObject.gameObject.tag == "enemyBullet1")
		{
			playerIsHit = true;
			Transform hitExplosionB1;
			hitExplosionB1 = (Transform) Instantiate(explosion, transform.position, transform.rotation);
			playerHealth = playerHealth - 5;
			audio.Play(); 
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
			DestroyObject(otherObject.gameObject);
		}
		
		if (otherObject.gameObject.tag == "enemyBullet2")
		{
			playerIsHit = true;
			Transform hitExplosionB2;
			hitExplosionB2 = (Transform) Instantiate(explosion, transform.position, transform.rotation);
			// This tag deals double the basic damage: 95 becomes 85.
			playerHealth = playerHealth - 10;
			audio.Play(); 
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
			DestroyObject(otherObject.gameObject);
		}
		
		if (otherObject.gameObject.tag == "enemyBullet3")
		{
			playerIsHit = true;
			Transform hitExplosionB3;
			hitExplosionB3 = (Transform) Instantiate(explosion, transform.position, transform.rotation);
			// 25 damage, so four of these take health from 100 down to 0.
			playerHealth = playerHealth - 25;
			audio.Play(); 
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
			DestroyObject(otherObject.gameObject);
		}
		
		// The laser deals 40 damage and plays no sound. It is not destroyed, so it can trigger
		// again if it re-enters.
		if (otherObject.gameObject.tag == "Lazer")
		{
			playerIsHit = true;
			Transform lazerExplosion;
			lazerExplosion = (Transform) Instantiate(explosion, transform.position, transform.rotation);
			playerHealth = playerHealth - 40;
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
		}
		if (otherObject.gameObject.tag == "Squish")
		{
			playerIsHit = true;
			Transform squishy;
			squishy = (Transform) Instantiate(explosion, transform.position, transform.rotation);
			// 500 damage takes any total up to 500 below zero, for example from 100 to -400.
			playerHealth = playerHealth - 500;
			audio.Play(); 
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
		}
	}
}
