/*
 * Chases the PlayerAimPoint object along x within minMove to maxMove and speeds up briefly when
 * close. Start picks a random whole speed. Update faces the player and, if attackMoveToward is
 * set, runs AttackingToward. That method clamps x, steps toward a player within 20 units and
 * starts Jumping within 4.
 */
using UnityEngine;
using System.Collections;

public class AlienTickAi : MonoBehaviour 
{
	GameObject thePlayer;
	public GameObject animtedTick;
	public bool canJump = false;
		
    public int maxMove;
    public int minMove;
    public int MoveSpeed;
    public bool startingDirectionLeft;
    public bool startingDirectionRight;
	public bool attackMoveToward;

	
    
	void Start () 
	{
		// The int overload of Random.Range excludes the top value, so the speed is 1 to 4.
		MoveSpeed = Random.Range(1,5);
		thePlayer = GameObject.FindGameObjectWithTag("PlayerAimPoint");
		
		if(startingDirectionRight)
		transform.forward = Vector3.forward;
        	
		if(startingDirectionLeft)
		transform.forward = -Vector3.forward;          
    }

	void Update()
	{
		FaceDirection();		

		if(attackMoveToward)
		AttackingToward();
		
	}

	
	public void FaceDirection()
    {
        if (!(transform.position.x > thePlayer.transform.position.x))
		transform.forward = Vector3.forward;                
		
		else if (!(transform.position.x < thePlayer.transform.position.x))
		transform.forward = -Vector3.forward;    
    }


    public void AttackingToward()
    {
		ResetPosition();
		
		if(!(transform.position.x > maxMove))
		{
		if(!(transform.position.x < minMove))
		{
		
        if (!(transform.position.x < thePlayer.transform.position.x) && !(Vector3.Distance(thePlayer.transform.position, transform.position) > 20))
        {
			transform.forward = -Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
        }

        else if (!(transform.position.x > thePlayer.transform.position.x) && !(Vector3.Distance(thePlayer.transform.position, transform.position) > 20))
        {
			transform.forward = Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
        }		
		
		  // Jumping sets canJump as it starts, so only one boost runs at a time.
		  if(canJump == false && !(Vector3.Distance(thePlayer.transform.position, transform.position) > 4))
          {
           StartCoroutine(Jumping());
          }
	    }
      }
    }
		
	/// <summary>
	/// Pulls x just inside the bounds. maxMove 10 gives 9.9999, and x below a minMove of 2 gives
	/// 2.0001; x equal to minMove stays.
	/// </summary>
	public void ResetPosition()
	{
		if(!(transform.position.x < maxMove))
		{
			float oldValueMax = maxMove - 0.0001f;
			Vector3 v = transform.position;
			v.x = oldValueMax;
			transform.position = v;
		}
		
		if(!(transform.position.x >= minMove))
		{
			float oldValueMin = minMove + 0.0001f;
			Vector3 d = transform.position;
			d.x = oldValueMin;
			transform.position = d;
		}
	}
		
	public IEnumerator Jumping()
	{
		canJump = true;
		// Multiplying first and then dividing by 5 gives back the int exactly: 3 becomes 15 for
		// one second, then 3 again.
		MoveSpeed *= 5;
		animtedTick.animation.Play("tickJump");
		yield return new WaitForSeconds(1);		
    	MoveSpeed /= 5;
		print("jumping");
		canJump = false;
	}

}
