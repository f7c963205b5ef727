/*
 * Runs the queen's block cycle when a bullet-tagged collider enters this trigger. OnTriggerEnter
 * raises bullIsClose. Update then starts Block, HoldBlock and ReleaseBlock in turn, and each
 * coroutine sets the flag that lets Update start the next one: doItOnce, then holdBlock, then
 * isHolding. The cycle is held off while the swipe script reports isStuck or
 * IniciateQueenBattle.isAtk is set. A release can end in five Prefab spawns, and it clears
 * doItOnce, isBlocking and target2.doItOnce so a later bullet can start the cycle again.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class QueenBlock : MonoBehaviour
{

	public bool bullIsClose;
	
	public bool doItOnce;

	public bool holdBlock;

	public bool isHolding;

	public bool releaseBlock;

	public bool isBlocking;
	
	public GameObject queenRig;

	public GameObject thisObj;

	public QueenSwipeDownOrGetStuck target;

	public IniciateQueenBattle target2;

	public QueenBossHealth targetHealth;

	public GameObject inciateObject;

    public Transform Prefab;

    public Transform Clone;

    public Transform theObject;
	
	/// <summary>
	/// Only these five tags count, and any other collider leaves bullIsClose unchanged; nothing but
	/// ReleaseBlock lowers it again.
	/// </summary>
	public virtual void OnTriggerEnter (Collider otherObject )
	{
		if (otherObject.gameObject.tag == "bullets")
		bullIsClose = true;
		
		if(otherObject.gameObject.tag == "bullets2")
		bullIsClose = true;
		
		if(otherObject.gameObject.tag == "bullets3")
		bullIsClose = true;
		
		if(otherObject.gameObject.tag == "bullets10")
		bullIsClose = true;
		
		if(otherObject.gameObject.tag == "bullets20")
		bullIsClose = true;
	}
	
	public virtual void  Update ()
	{
		
		GameObject findBullet = GameObject.FindWithTag("bullets");
		
		if(bullIsClose)
		{
			if(target.isStuck == false)
			{
				// StartCoroutine runs each coroutine up to its first yield in this same frame, and
				// each one changes its gating flag before that yield, so no stage is started
				// twice: Block sets doItOnce, HoldBlock clears holdBlock and ReleaseBlock sets
				// releaseBlock.
				if(!IniciateQueenBattle.isAtk)
				{
					if(!doItOnce)
					StartCoroutine(Block());					
					if(holdBlock)
					StartCoroutine(HoldBlock());											
					if(isHolding && releaseBlock == false)
					StartCoroutine(ReleaseBlock());						
				}
			}
		}
	}
	
	public virtual IEnumerator  Block ()
	{
		if (targetHealth.enemyLife >= 1)
		{
			inciateObject.SetActiveRecursively(false);
			isHolding = false;
			// isBlocking stays true until ReleaseBlock finishes, and while it is true
			// QueenSwipeDownOrGetStuck starts no attack.
			isBlocking = true;
			doItOnce = true;	
			queenRig.animation.Play("Block");
			yield return new WaitForSeconds(0.5f);
			holdBlock = true;
		}
		
		else if (targetHealth.enemyLife <= 0)
		{
			isHolding = false;
			isBlocking = true;
			doItOnce = true;
			inciateObject.SetActiveRecursively(true);
			holdBlock = true;
		}
	}
	
	public virtual IEnumerator  HoldBlock ()
	{
		if (targetHealth.enemyLife >= 1)
		{
			holdBlock = false;
			queenRig.animation.Play("HoldBlock");
			yield return new WaitForSeconds(4);
			isHolding = true;
			releaseBlock = false;
			
		// Life is checked again after the four-second hold, because hits taken during it may have
		// brought it to zero.
		if (targetHealth.enemyLife <= 0)
		{
			holdBlock = false;
			isHolding = true;
			releaseBlock = false;
			inciateObject.SetActiveRecursively(true);
		}
		}
		
		else if (targetHealth.enemyLife <= 0)
		{
			holdBlock = false;
			isHolding = true;
			releaseBlock = false;
			inciateObject.SetActiveRecursively(true);
		}
	}
	
	public virtual IEnumerator  ReleaseBlock ()
	{
        if (targetHealth.enemyLife >= 1)
        {
            // Clearing bullIsClose before the first yield stops Update from starting any stage for
            // the rest of this release.
            bullIsClose = false;
            releaseBlock = true;
            queenRig.animation.Play("ReleaseBlock");
            yield return new WaitForSeconds(1);
            if (target.canTalk == false)
            {
                queenRig.animation.Play("Spit");
                yield return new WaitForSeconds(0.2f);
                if (targetHealth.enemyLife >= 1)
                {
                    // Five instances are spawned 0.2 seconds apart at theObject's position and
                    // rotation, and Clone ends up referring only to the last one.
                    Clone = (Transform)Instantiate(Prefab, theObject.position, theObject.rotation);
                    yield return new WaitForSeconds(0.2f);
                    Clone = (Transform)Instantiate(Prefab, theObject.position, theObject.rotation);
                    yield return new WaitForSeconds(0.2f);
                    Clone = (Transform)Instantiate(Prefab, theObject.position, theObject.rotation);
                    yield return new WaitForSeconds(0.2f);
                    Clone = (Transform)Instantiate(Prefab, theObject.position, theObject.rotation);
                    yield return new WaitForSeconds(0.2f);
                    Clone = (Transform)Instantiate(Prefab, theObject.position, theObject.rotation);
                    doItOnce = false;
                    isBlocking = false;
                    inciateObject.SetActiveRecursively(true);
                    target2.doItOnce = false;
                }
                else if (targetHealth.enemyLife <= 0)
                {
                    doItOnce = false;
                    isBlocking = false;
                    inciateObject.SetActiveRecursively(true);
                    target2.doItOnce = false;
                }
            }
            else
            {
                doItOnce = false;
                isBlocking = false;
                inciateObject.SetActiveRecursively(true);
                target2.doItOnce = false;
            }
        }else if (targetHealth.enemyLife <= 0)
        inciateObject.SetActiveRecursively(true);
}
}
