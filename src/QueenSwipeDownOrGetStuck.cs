/*
 * Chooses and plays the queen's downward attacks while the player is near. Update rolls a random
 * number and starts AtkDown when canTalk is set, IniciateQueenBattle.isAtk is clear, the
 * QueenBlock target is not blocking and the static doItOnce is clear. AtkDown sets doItOnce at
 * once and clears it at the end, so only one attack runs at a time across all instances. Low rolls
 * give a short strike with a brief kill box. High rolls give a strike after which the queen stays
 * stuck, then swipes and calls target2's StartFight. isStuck, read by QueenBlock, suspends
 * blocking during either attack.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class QueenSwipeDownOrGetStuck : MonoBehaviour
{
    public static bool doItOnce;

    public GameObject queen;

    public GameObject queenRig;

    public GameObject thePlayerAimPoint;

    public bool canTalk;

    public GameObject thisObj;

    public GameObject audioObject;

    public int getStuckOrNot;

    public QueenBlock target;

    public IniciateQueenBattle target2;

    public QueenBossHealth targetHealth;

    public bool isStuck;

    public GameObject iniciateQueen;

    public GameObject hitDownKillBox;

    public int distanceNumberNear;

    public int distanceNumberFar;
	
	public virtual void Start()
    {
		hitDownKillBox.SetActiveRecursively(false);
    }

    public virtual void Update()
    { 
         
        // canTalk turns on within distanceNumberNear and off at or beyond distanceNumberFar, and
        // between the two it keeps its last value. For example, with 20 and 40, a player at 30
        // leaves it as it was.
        if (!(UnityEngine.Vector3.Distance(this.thePlayerAimPoint.transform.position, this.thisObj.transform.position) > distanceNumberNear))
        {
                canTalk = true;
        }

        if (!(UnityEngine.Vector3.Distance(this.thePlayerAimPoint.transform.position, this.thisObj.transform.position) < distanceNumberFar))
        {
            canTalk = false;
        }

        if (canTalk)
        {
            if (!IniciateQueenBattle.isAtk)
            {
                if (!target.isBlocking)
                {
                    if (!doItOnce)
                    {
                        // Unity's float Random.Range includes both ends and the cast truncates, so
                        // rolls are 1 to 9, with 10 only when exactly 10.0 comes up; 1 to 4 choose
                        // the short strike.
                        getStuckOrNot = ((int)UnityEngine.Random.Range(1f, 10f));
                        print(getStuckOrNot);
                        StartCoroutine(AtkDown());
                    }
                }
            }
        }
    }

    public virtual IEnumerator AtkDown()
    {
        doItOnce = true;
        if (targetHealth.enemyLife >= 1)
        {
            if ((getStuckOrNot >= 1 && getStuckOrNot <= 4))
            {
                if (targetHealth.enemyLife >= 1)
                {
                    isStuck = true;
                    iniciateQueen.SetActiveRecursively(false);
                    queenRig.animation.Play("Atk1");
                    yield return new WaitForSeconds(1.8f);
                    // The kill box is switched on for 0.1 seconds, 1.8 seconds into Atk1, and the
                    // whole short attack lasts three seconds.
                    hitDownKillBox.SetActiveRecursively(true);
                    yield return new WaitForSeconds(0.1f);
                    hitDownKillBox.SetActiveRecursively(false);
                    yield return new WaitForSeconds(1.1f);
                    queenRig.animation.Play("idle");
                    iniciateQueen.SetActiveRecursively(true);
                    isStuck = false;
                }
                else if (targetHealth.enemyLife <= 0)
                {
                    iniciateQueen.SetActiveRecursively(true);
                    target2.doItOnce = false;
                    isStuck = false;
                }
            }
            
            else if ((getStuckOrNot >= 5 && getStuckOrNot <= 10))
            {
                iniciateQueen.SetActiveRecursively(false);
                isStuck = true;
                queenRig.animation.Play("AtkStrikeDown");
                yield return new WaitForSeconds(1.5f);
                queenRig.animation.Play("Stuck");
                yield return new WaitForSeconds(5);
                queenRig.animation.Play("OutStuck");
                yield return new WaitForSeconds(1);
                iniciateQueen.SetActiveRecursively(true);
                if (targetHealth.enemyLife >= 1)
                {

                    queen.animation.Play("QueenStrikeIn");
                    queenRig.animation.Play("AtkSwipe");
                    yield return new WaitForSeconds(4);
                    queenRig.animation.Play("idle");
                    queen.animation.Play("QueenBossIdle");
                    isStuck = false;
                    // Because it is started through target2, this coroutine belongs to that
                    // component and not to this one.
                    target2.StartCoroutine(target2.StartFight());

                    iniciateQueen.SetActiveRecursively(true);
                }
                else if (targetHealth.enemyLife <= 0)
                {
                    iniciateQueen.SetActiveRecursively(true);
                    target2.doItOnce = false;
                    isStuck = false;
                }
            }
        }
        else if (targetHealth.enemyLife <= 0)
        {
            iniciateQueen.SetActiveRecursively(true);
            target2.doItOnce = false;
        }
        // Every path reaches this line, so Update can roll a new attack on the next frame that
        // meets its conditions.
        doItOnce = false;
    }
}
