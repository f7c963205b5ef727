/*
 * Moves an enemy back and forth along world x, and toward or away from the object tagged
 * PlayerAimPoint. Each frame Update calls FaceDirection, then Patrol, AttackingToward and
 * AttackingAway as their flags allow, and each later call overwrites the facing set by earlier
 * ones. Every step goes along local right. Setting forward to +z or -z makes that right point at
 * +x or -x, so the facing decides the direction of travel.
 */
using UnityEngine;

public class AlienScout : MonoBehaviour 
{

	GameObject thePlayer;

    public int maxMove;
    public int minMove;
    public int MoveSpeed;
    public bool startingDirectionLeft;
    public bool startingDirectionRight;
    public bool patrolDirection;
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
        // Ties go to +z: when x equals the player's x, the first branch runs.
        if (!(transform.position.x > thePlayer.transform.position.x))
		transform.forward = Vector3.forward;                 
		
		else if (!(transform.position.x < thePlayer.transform.position.x))
		transform.forward = -Vector3.forward;    
    }

	
	public void Patrol()
    {

        if (patrolDirection)
        {            
			transform.forward = Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed); 
        }

        else if (!patrolDirection)
        {
          	transform.forward = -Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
        }

        // Bounds are checked after the step, so x can pass a bound by one frame's move before
        // turning. For example, MoveSpeed 4 at 0.02 s frames passes it by at most 0.08.
        if (transform.position.x >= maxMove)
        patrolDirection = false;
		
        else if (transform.position.x <= minMove)
        patrolDirection = true;
    }

    public void AttackingToward()
    {
        // Approaches only when the distance is from 8 to 20 inclusive. Facing -z points local
        // right at -x, toward a player on the left. Starting an approach switches patrolling off.
        if (!(transform.position.x < thePlayer.transform.position.x) && !(Vector3.Distance(thePlayer.transform.position, transform.position) > 20)
		&& !(Vector3.Distance(thePlayer.transform.position, transform.position) < 8))
        {
			canPatrol = false;
			transform.forward = -Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
        }

        else if (!(transform.position.x > thePlayer.transform.position.x) && !(Vector3.Distance(thePlayer.transform.position, transform.position) > 20)
		&& !(Vector3.Distance(thePlayer.transform.position, transform.position) < 8))
        {
			canPatrol = false;
			transform.forward = Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
        }		
    }

    public void AttackingAway()
    {
        // Negative speed steps backward along local right, so facing +z with the player to the
        // right moves -x, away from them. Any distance up to 20 counts, with no lower limit.
        if (!(transform.position.x > thePlayer.transform.position.x) && !(Vector3.Distance(thePlayer.transform.position, transform.position) > 20))
        {
			canPatrol = false;
			transform.forward = Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * -MoveSpeed);

        }

        else if (!(transform.position.x < thePlayer.transform.position.x) && !(Vector3.Distance(thePlayer.transform.position, transform.position) > 20))
        {
			canPatrol = false;
			transform.forward = -Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * -MoveSpeed);
        }
    }
}
