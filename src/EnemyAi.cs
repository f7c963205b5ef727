/*
 * Drives an enemy along the x axis, keyed to an object tagged "PlayerAimPoint" that is looked up
 * once in Start. Start sets the initial facing and runs whichever crouch or stand modes are
 * enabled. Update then re-faces the player every frame and, depending on the public flags, patrols
 * between minMove and maxMove or steps toward or away from the player. Any attack call that fires
 * clears canPatrol, and nothing here sets it back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyAi : MonoBehaviour {
    private GameObject thePlayer;
    /// <summary>
    /// maxMove and minMove are world x bounds for patrolling. MoveSpeed is in units per second.
    /// </summary>
    public int maxMove, minMove, MoveSpeed;
    public bool startingDirectionLeft, startingDirectionRight, patrolDirection, canPatrol, attackCrouch, attackCrouchStand;
    public int standTime, crouchTime;
    public bool attackStand, attackMoveToward, attackMoveAway;
    /// <summary>
    /// Compared against full 3D distance, so depth and height offsets count toward the range.
    /// </summary>
    public int activeDistance;
    public Transform animatedObject;

    public virtual void Start() {
        patrolDirection = true;
        // Every later method reads this player's position, so the tagged object must exist before
        // Start runs.
        thePlayer = GameObject.FindGameObjectWithTag("PlayerAimPoint");
        if(startingDirectionRight)
            transform.forward = Vector3.forward;
        if(startingDirectionLeft)
            transform.forward = -Vector3.forward;
        if(attackCrouch)
            AttackingCrouch();
        if(attackStand)
            AttackingStand();
        if(attackCrouchStand)
            StartCoroutine(AttackingCrouchStand());
    }

    public virtual void Update() {
        // This runs first, so Patrol and the attack methods can still override its facing in the
        // same frame.
        FaceDirection();
        if(canPatrol)
            Patrol();
        if(attackMoveToward){
            AttackingToward();
        }
        if(attackMoveAway)
            AttackingAway();
    }

    public virtual void Patrol(){
        animatedObject.animation.Play("Walk");
        // The player being within activeDistance at a lower or equal x makes AttackingStand clear
        // canPatrol, which ends patrolling from the next frame.
        if(this.transform.position.x >= thePlayer.transform.position.x && Vector3.Distance(thePlayer.transform.position, this.transform.position) <= activeDistance)
            AttackingStand();
        if(patrolDirection){
            transform.forward = Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
        }
        else if(!patrolDirection){
            transform.forward = -Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
        }
        // Patrolling reverses only once the bound is reached or passed, so an enemy that starts
        // outside [minMove, maxMove] first walks back toward that range.
        if(this.transform.position.x >= maxMove)
            patrolDirection = false;
        else if(this.transform.position.x <= minMove)
            patrolDirection = true;
    }

    public virtual void FaceDirection(){
        // When the x values are equal, this first branch wins and the enemy faces +z.
        if(this.transform.position.x <= thePlayer.transform.position.x)
            transform.forward = Vector3.forward;
        else if(this.transform.position.x >= thePlayer.transform.position.x)
            transform.forward = -Vector3.forward;
    }

    public virtual void AttackingStand(){
        canPatrol = false;
        animatedObject.animation.Play("StandUp");
        if(this.transform.position.x >= thePlayer.transform.position.x && Vector3.Distance(thePlayer.transform.position, this.transform.position) <= activeDistance){
            // Prints only when the player is in range at a lower or equal x.
            print ("shooting");
            canPatrol = false;
            animatedObject.animation.Play("StandUp");
        }
    }

    public virtual void AttackingCrouch(){
        animatedObject.animation.Play("Crouch");
    }

    /// <summary>
    /// Loops for as long as the object runs: each cycle crouches for crouchTime seconds, stands for
    /// standTime seconds, then starts a fresh copy of itself by name and ends.
    /// </summary>
    public virtual IEnumerator AttackingCrouchStand(){
        animatedObject.animation.Play("Crouch");
        // crouchTime and standTime are ints, so each wait is a whole number of seconds.
        yield return new WaitForSeconds(crouchTime);
        animatedObject.animation.Play("StandUp");
        yield return new WaitForSeconds(standTime);
        StartCoroutine("AttackingCrouchStand");
    }

    public virtual void AttackingToward(){
        if(this.transform.position.x >= thePlayer.transform.position.x && Vector3.Distance(thePlayer.transform.position, this.transform.position) <= activeDistance){
            canPatrol = false;
            transform.forward = -Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
        }
        // When the x values are equal, both branches run and the two moves cancel out.
        if(this.transform.position.x <= thePlayer.transform.position.x && Vector3.Distance(thePlayer.transform.position, this.transform.position) <= activeDistance){
            canPatrol = false;
            transform.forward = Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
        }
    }

    public virtual void AttackingAway(){
        if(this.transform.position.x <= thePlayer.transform.position.x && Vector3.Distance(thePlayer.transform.position, this.transform.position) <= activeDistance){
            canPatrol = false;
            transform.forward = Vector3.forward;
            // The negated speed moves the enemy opposite to its facing. It keeps facing the player
            // while backing away.
            transform.Translate(Vector3.right * Time.deltaTime * -MoveSpeed);
        }
        if(this.transform.position.x >= thePlayer.transform.position.x && Vector3.Distance(thePlayer.transform.position, this.transform.position) <= activeDistance){
            canPatrol = false;
            transform.forward = -Vector3.forward;
            transform.Translate(Vector3.right * Time.deltaTime * -MoveSpeed);
        }
    }
}
