/*
 * Drives a walking enemy that patrols between minMove and maxMove and chases or backs away from
 * the PlayerAimPoint object, playing or stopping the spiderWalk clip on animatedBody. Each frame
 * Update runs FaceDirection, then Patrol, AttackingToward and AttackingAway as their flags allow,
 * and each later call overwrites the facing. Both attack modes first call ResetPosition, which
 * clamps x into the bounds and stops stray clips. Patrol turns at the bounds by itself and does
 * not clamp.
 */
using UnityEngine;

public class AlienSpider : MonoBehaviour 
{

	GameObject thePlayer;

    public int maxMove;
    public int minMove;
    public int MoveSpeed;
    public bool startingDirectionLeft;
    public bool startingDirectionRight;
    public bool patrolDirection;
    public GameObject animatedBody;
	public bool canPatrol;
	public bool attackMoveToward;
	public bool attackMoveAway;
	
    
	void Start () 
	{
		patrolDirection = true;
		thePlayer = GameObject.FindGameObjectWithTag("PlayerAimPoint");
		
		if(startingDirectionRight)
		transform.forward = Vector3.forward;
        	
		if(startingDirectionLeft)
		transform.forward = -Vector3.forward;          
    }

	void Update()
	{
		FaceDirection();
		
		if(canPatrol)
		Patrol();
		
		if(attackMoveToward)
		AttackingToward();
		
		if(attackMoveAway)
		AttackingAway();
		
	}

	
	public void FaceDirection()
    {
        // Ties go to +z, which points local right at +x.
        if (!(transform.position.x > thePlayer.transform.position.x))
		transform.forward = Vector3.forward;                
		
		else if (!(transform.position.x < thePlayer.transform.position.x))
		transform.forward = -Vector3.forward;    
    }

	
	public void Patrol()
    {

        // Rightward patrol runs at 0.6 of MoveSpeed and leftward at 0.5, with the clip speed set
        // to the same value. For example, MoveSpeed 5 gives 3 units/s to the right and 2.5 to the
        // left.
        if (patrolDirection)
        {   
			animatedBody.animation.Play("spiderWalk");
			animatedBody.animation["spiderWalk"].speed = MoveSpeed * 0.6f;
			transform.forward = Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed * 0.6f); 
        }

        else if (!patrolDirection)
        {
			animatedBody.animation.Play("spiderWalk");
			animatedBody.animation["spiderWalk"].speed = MoveSpeed * 0.5f;
          	transform.forward = -Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed * 0.5f);
        }

        // Turning is checked after the step, so x may pass a bound by one frame's move.
        if (transform.position.x >= maxMove)
        patrolDirection = false;
		
        else if (transform.position.x <= minMove)
        patrolDirection = true;
    }

    public void AttackingToward()
    {
		// ResetPosition runs first. It pulls x just inside the bounds, so the checks below pass,
		// and it stops any clip but the walk; the branches below play or stop the walk.
		ResetPosition();
		
		if(!(transform.position.x > maxMove))
		{
		if(!(transform.position.x < minMove))
		{
        // Approaches only from 8 to 20 units inclusive and switches patrolling off. The clip plays
        // at 0.6 × MoveSpeed while the body moves at full MoveSpeed.
        if (!(transform.position.x < thePlayer.transform.position.x) && !(Vector3.Distance(thePlayer.transform.position, transform.position) > 20)
		&& !(Vector3.Distance(thePlayer.transform.position, transform.position) < 8))
        {
			animatedBody.animation.Play("spiderWalk");
			animatedBody.animation["spiderWalk"].speed = MoveSpeed * 0.6f;
			canPatrol = false;
			transform.forward = -Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
        }

        else if (!(transform.position.x > thePlayer.transform.position.x) && !(Vector3.Distance(thePlayer.transform.position, transform.position) > 20)
		&& !(Vector3.Distance(thePlayer.transform.position, transform.position) < 8))
        {
			animatedBody.animation.Play("spiderWalk");
			animatedBody.animation["spiderWalk"].speed = MoveSpeed * 0.6f;
			canPatrol = false;
			transform.forward = Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
        }	

		else if(!(Vector3.Distance(thePlayer.transform.position, transform.position) < 20))
		animatedBody.animation.Stop("spiderWalk");	

		else if(!(Vector3.Distance(thePlayer.transform.position, transform.position) > 8))
		animatedBody.animation.Stop("spiderWalk");

     	}
		
	  }
    }

    public void AttackingAway()
    {
		ResetPosition();
        
		if(!(transform.position.x > maxMove))
		{
		if(!(transform.position.x < minMove))
		{
		
		
		// Backs away at any distance up to 20, however close, by stepping with negative speed
		// along local right.
		if (!(transform.position.x > thePlayer.transform.position.x) && !(Vector3.Distance(thePlayer.transform.position, transform.position) > 20))
        {
			animatedBody.animation.Play("spiderWalk");
			animatedBody.animation["spiderWalk"].speed = MoveSpeed * 0.6f;
			canPatrol = false;
			transform.forward = Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * -MoveSpeed);

        }

        else if (!(transform.position.x < thePlayer.transform.position.x) && !(Vector3.Distance(thePlayer.transform.position, transform.position) > 20))
        {
			animatedBody.animation.Play("spiderWalk");
			animatedBody.animation["spiderWalk"].speed = MoveSpeed * 0.6f;
			canPatrol = false;
			transform.forward = -Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * -MoveSpeed);
        }		

		
		// Runs after the move branches, not as an alternative to them: beyond 20 the clip stops,
		// and at exactly 20 a step is taken and the clip stopped in the same call.
		if(!(Vector3.Distance(thePlayer.transform.position, transform.position) < 20))
		animatedBody.animation.Stop("spiderWalk");
		
		 }
		
		}
    }
	
	
	
	/// <summary>
	/// Stops every clip on animatedBody unless it is walking, so a running walk is not rewound
	/// each frame, then clamps x to just inside the bounds. For example, maxMove 10 puts x at
	/// 9.9999.
	/// </summary>
	public void ResetPosition()
	{
		if(!animatedBody.animation.IsPlaying("spiderWalk"))
		animatedBody.animation.Stop();

		
		if(!(transform.position.x < maxMove))
		{
			float oldValueMax = maxMove - 0.0001f;
			Vector3 v = transform.position;
			v.x = oldValueMax;
			transform.position = v;
		}
		
		// Uses >=, so x equal to minMove is left as it is. Below it, for example with minMove -5,
		// x becomes -4.9999.
		if(!(transform.position.x >= minMove))
		{
			float oldValueMin = minMove + 0.0001f;
			Vector3 d = transform.position;
			d.x = oldValueMin;
			transform.position = d;
		}
	}
	
}
