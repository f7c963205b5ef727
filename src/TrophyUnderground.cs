/*
 * Finds the Player-tagged object at start, then checks its distance every frame. When it is within
 * 5 units, this reports fp_underground with 100 and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class TrophyUnderground : MonoBehaviour{
	private GameObject thePlayerAimPoint; 
	
	public virtual void Start ()
	{
		thePlayerAimPoint = GameObject.FindGameObjectWithTag("Player");
	}
	
	public virtual void Update ()
	{
		if (Vector3.Distance(thePlayerAimPoint.transform.position, transform.position) <= 5 )
		{
			GameCenterBinding.reportAchievement("fp_underground", 100);
			// Destroying the object ends its Updates, so each instance reports only once.
			Destroy(gameObject); 
			print("HITHITHITHITHIT");
		}
	
	}
	public virtual void Main () {}
}
