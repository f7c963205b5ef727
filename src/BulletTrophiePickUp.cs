/*
 * Handles one collectible out of nine. Start finds the object tagged PlayerAimPoint and resets the
 * nine stored pickup entries and the stored total string. Update waits until that aim point is
 * within 2 units of bullTroph, then starts the Playanim coroutine and disables itself. Playanim
 * plays the pickup animation, waits half a second, marks the entry chosen by the first true
 * bullobjectnum flag, recounts the nine entries into an "n/9" string and destroys this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BulletTrophiePickUp : MonoBehaviour
{
	/// <summary>
	/// Found once in Start; Update reads it every frame, so with no object tagged PlayerAimPoint,
	/// Update throws on null.
	/// </summary>
	private GameObject thePlayerAimPoint;
	
	public GameObject bullTroph;
	public GameObject bullTropAnim;
	public GameObject menuUpdate;
	
	/// <summary>
	/// Count of stored entries equal to 1, rebuilt by Playanim and turned into the total string.
	/// </summary>
	private int bullTotal;
	
	public bool bull1;
	public bool bull2;
	public bool bull3;
	public bool bull4;
	public bool bull5;
	public bool bull6;
	public bool bull7;
	public bool bull8;
	public bool bull9;
	/// <summary>
	/// Selects which stored entry this instance writes; Playanim takes the first true one from 1 to
	/// 9.
	/// </summary>
	public bool bullobjectnum1;
	public bool bullobjectnum2;
	public bool bullobjectnum3;
	public bool bullobjectnum4;
	public bool bullobjectnum5;
	public bool bullobjectnum6;   
	public bool bullobjectnum7;   
	public bool bullobjectnum8;   
	public bool bullobjectnum9;
	
	/// <summary>
	/// Public, so setting it true from elsewhere also starts the pickup on the next Update, even
	/// out of range.
	/// </summary>
	public bool calculateStage;
	public bool canSetDoor;
	
	public virtual void Start ()
	{
		thePlayerAimPoint = GameObject.FindGameObjectWithTag ("PlayerAimPoint");
		
		bullTotal = 0;
		
		// Every instance that starts writes 0 to all nine keys, so the total built later only
		// counts pickups made since the most recent Start.
		PlayerPrefs.SetInt ("bullTroph1", 0);
		PlayerPrefs.SetInt ("bullTroph2", 0);
		PlayerPrefs.SetInt ("bullTroph3", 0);
		PlayerPrefs.SetInt ("bullTroph4", 0);
		PlayerPrefs.SetInt ("bullTroph5", 0);
		PlayerPrefs.SetInt ("bullTroph6", 0);
		PlayerPrefs.SetInt ("bullTroph7", 0);
		PlayerPrefs.SetInt ("bullTroph8", 0);
		PlayerPrefs.SetInt ("bullTroph9", 0);
			
	 	if (PlayerPrefs.GetInt ("bullTroph1") == 1)
			Destroy (gameObject);

		if (PlayerPrefs.GetInt ("bullTroph1") == 2)
			Destroy (gameObject);

		if (PlayerPrefs.GetInt ("bullTroph1") == 3)
			Destroy (gameObject);

		if (PlayerPrefs.GetInt ("bullTroph1") == 4)
			Destroy (gameObject);

		if (PlayerPrefs.GetInt ("bullTroph1") == 5)
			Destroy (gameObject);

		if (PlayerPrefs.GetInt ("bullTroph1") == 6)
			Destroy (gameObject);

		if (PlayerPrefs.GetInt ("bullTroph1") == 7)
			Destroy (gameObject);

		if (PlayerPrefs.GetInt ("bullTroph1") == 8)
			Destroy (gameObject);

		if (PlayerPrefs.GetInt ("bullTroph1") == 9)
			Destroy (gameObject);
		
		PlayerPrefs.SetString ("bullTotal", "0/9");
	}

	public virtual void Update ()
	{
		
		// A distance of exactly 2 still counts as in range. The pickup starts once, and this script
		// then stops updating.
		if (Vector3.Distance (thePlayerAimPoint.transform.position, bullTroph.transform.position) > 2)
		{
		}
		else
			canSetDoor =	true;
		
		if (canSetDoor)
		{
			StartCoroutine (Playanim ());
			// Coroutines keep running after a component is disabled, so Playanim finishes even
			// though Update no longer runs.
			enabled = false;
		}
	}

	public virtual IEnumerator Playanim ()
	{
		
		// Needs a legacy Animation component holding a GetBullTroph clip on bullTropAnim.
		bullTropAnim.animation.Play ("GetBullTroph");
		
		yield return new WaitForSeconds (0.5f);
		
		// With two flags set, e.g. 2 and 5, only bullTroph2 becomes 1; with none set, nothing is
		// stored, yet the total is still rebuilt.
		if (bullobjectnum1)
		{
			// Only the first collectible also reports an achievement.
			GameCenterBinding.reportAchievement("fp_1HiddenObj", 100);
			
			PlayerPrefs.SetInt ("bullTroph1", 1);
			
			print ("BullPickUp 1");
		}
		else if (bullobjectnum2)
		{
			PlayerPrefs.SetInt ("bullTroph2", 1);
			
			print ("BullPickUp 2");
		}
		else if (bullobjectnum3)
		{
			PlayerPrefs.SetInt ("bullTroph3", 1);
			
			print ("BullPickUp 3");
		}
		else if (bullobjectnum4)
		{
			PlayerPrefs.SetInt ("bullTroph4", 1);
			
			print ("BullPickUp 4");
		}
		else if (bullobjectnum5)
		{
			PlayerPrefs.SetInt ("bullTroph5", 1);
			
			print ("BullPickUp 5");
		}
		else if (bullobjectnum6)
		{
			PlayerPrefs.SetInt ("bullTroph6", 1);
			
			print ("BullPickUp 6");
		}
		else if (bullobjectnum7)
		{
			PlayerPrefs.SetInt ("bullTroph7", 1);
			
			print ("BullPickUp 7");
		}
		else if (bullobjectnum8)
		{
			PlayerPrefs.SetInt ("bullTroph8", 1);
			
			print ("BullPickUp 8");
		}
		else if (bullobjectnum9)
		{
			PlayerPrefs.SetInt ("bullTroph9", 1);
			
			print ("BullPickUp 9");
		}

		// Each key equal to 1 adds one; e.g. keys 1 and 3 set give 2 and the stored string "2/9".
		if (PlayerPrefs.GetInt ("bullTroph1") == 1)
			bullTotal = bullTotal + 1;
		
		if (PlayerPrefs.GetInt ("bullTroph2") == 1)
			bullTotal = bullTotal + 1;
		
		if (PlayerPrefs.GetInt ("bullTroph3") == 1)
			bullTotal = bullTotal + 1;
		
		if (PlayerPrefs.GetInt ("bullTroph4") == 1)
			bullTotal = bullTotal + 1;
		
		if (PlayerPrefs.GetInt ("bullTroph5") == 1)
			bullTotal = bullTotal + 1;
		
		if (PlayerPrefs.GetInt ("bullTroph6") == 1)
			bullTotal = bullTotal + 1;
		
		if (PlayerPrefs.GetInt ("bullTroph7") == 1)
			bullTotal = bullTotal + 1;
		
		if (PlayerPrefs.GetInt ("bullTroph8") == 1)
			bullTotal = bullTotal + 1;
		
		if (PlayerPrefs.GetInt ("bullTroph9") == 1)
			bullTotal = bullTotal + 1;
		
		// A count of 0 matches no branch, so the stored string keeps its previous value.
		if  (bullTotal == 1)
		{
			PlayerPrefs.SetString ("bullTotal", "1/9");
			
			print ("Bull Total " + bullTotal);
		}
		else if (bullTotal == 2)
		{
			PlayerPrefs.SetString ("bullTotal", "2/9");
			
			print ("Bull Total " + bullTotal);
		}
		else if (bullTotal == 3)
		{
			PlayerPrefs.SetString ("bullTotal", "3/9");
			
			print ("Bull Total " + bullTotal);
		}
		else if (bullTotal == 4)
		{
			PlayerPrefs.SetString ("bullTotal", "4/9");
			
			print ("Bull Total " + bullTotal);
		}
		else if (bullTotal == 5)
		{
			PlayerPrefs.SetString ("bullTotal", "5/9");
			
			print ("Bull Total " + bullTotal);
		}
		else if (bullTotal == 6)
		{
			PlayerPrefs.SetString ("bullTotal", "6/9");
			
			print ("Bull Total " + bullTotal);
		}
		else if (bullTotal == 7)
		{
			PlayerPrefs.SetString ("bullTotal", "7/9");
			
			print ("Bull Total " + bullTotal);
		}
		else if (bullTotal == 8)
		{
			PlayerPrefs.SetString ("bullTotal", "8/9");
			
			print ("Bull Total " + bullTotal);
		}
		else if (bullTotal == 9)
		{
			PlayerPrefs.SetString ("bullTotal", "9/9");
			
			print ("Bull Total " + bullTotal);
		}
		
		// Removing the object prevents a second pickup from this instance.
		Destroy (gameObject);
	}
}
