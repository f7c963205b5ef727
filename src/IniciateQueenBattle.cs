/*
 * Runs the queen boss fight from Update, which checks the aim point's distance to this object
 * while enemyLife is at least 1 and starts Death once it drops to zero or below. StartFight plays
 * a one-time intro, guarded by the static nextStage1, then rolls a spit or swipe attack. doItOnce
 * is the lock between them: Update starts a coroutine only while it is false, and each coroutine
 * holds it until its sequence ends.
 */
using System.Collections;

[System.Serializable]
public class IniciateQueenBattle : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// While true, Update starts neither StartFight nor Death; Death sets it and never clears it,
	/// so nothing new starts after the queen dies.
	/// </summary>
	public bool doItOnce;
	[System.NonSerialized]
	public static bool nextStage1;
	[System.NonSerialized]
	public static bool isAtk;
	[System.NonSerialized]
	public static int atkOrSpit;
	public UnityEngine.GameObject queen;
	public UnityEngine.GameObject queenRig;
	public UnityEngine.GameObject thePlayerAimPoint;
	public bool canTalk;
	public bool isDead;
	public UnityEngine.GameObject thisObj;
	public UnityEngine.GameObject audioObject;
	public UnityEngine.GameObject ableHitQueenTrigger;
	public QueenBlock target1;
	public QueenSwipeDownOrGetStuck target2;
	public NextBtnCommunication targetTalk;
	public Communication targetStartTalk;
	public QueenBossHealth targetHealth;
	/// <summary>
	/// True once the aim point is at least distanceNumberFar away, false once it is within
	/// distanceNumberNear; between the two it keeps its last value, e.g. with 5 and 6 a distance of
	/// 5.5 changes nothing.
	/// </summary>
	public bool nearHitRange;
	public UnityEngine.GameObject hudMove1;
	public UnityEngine.GameObject hudMove2;
	public UnityEngine.GameObject hudMove3;
	public UnityEngine.GameObject hudMove4;
	public UnityEngine.GameObject hudMove5;
	public UnityEngine.GameObject hudJump;
	public UnityEngine.GameObject hudShoot;
	public UnityEngine.GameObject hudWeapon1;
	public UnityEngine.GameObject hudWeapon2;
	public UnityEngine.GameObject hudCreature;
	public int distanceNumberNear;
	public int distanceNumberFar;
	public UnityEngine.Transform Prefab;
	public UnityEngine.Transform Prefab2;
	public UnityEngine.Transform Clone;
	public UnityEngine.Transform theObject;
	public UnityEngine.Transform theObject2;
	
	public IniciateQueenBattle()
	{
	}
	
	static IniciateQueenBattle()
	{
		nextStage1 = false;
		isAtk = false;
		atkOrSpit = 0;
	}
	
	
	/// <summary>
	/// Start is called just before any of the
	/// Update methods is called the first time.
	/// </summary>
	public virtual void Start()
	{
		// Starting ranges; StartFight widens them to 12 and 13 after moving this object.
		distanceNumberNear = 5;
		distanceNumberFar = 6;
		// The hit trigger stays off until StartFight turns it on at the end of the intro.
		ableHitQueenTrigger.SetActiveRecursively(false);
	}
	
	public virtual void Update()
	{
		if (targetHealth.enemyLife >= 1)
		{
			bool nearToPlane = UnityEngine.Vector3.Distance(thePlayerAimPoint.transform.position, thisObj.transform.position) <= distanceNumberNear;
			if (nearToPlane)
			{
				canTalk = true;
				nearHitRange = false;
				UnityEngine.MonoBehaviour.print("HitRANGE  "+nearHitRange);
			}
			// canTalk is not cleared here, so after the first approach a new StartFight starts on
			// every frame in which doItOnce is false.
			if (canTalk && !doItOnce)
			{
				StartCoroutine(StartFight());
			}
			bool nearToPlane2 = UnityEngine.Vector3.Distance(thePlayerAimPoint.transform.position, thisObj.transform.position) >= distanceNumberFar;
			if (nearToPlane2)
			{
				nearHitRange = true;
				UnityEngine.MonoBehaviour.print("HitRANGE  "+nearHitRange);
			}
		}
		else
		{
			bool dead = targetHealth.enemyLife <= 0;
			// If an attack coroutine holds doItOnce, Death waits until that attack clears it, e.g.
			// up to about seven seconds for a swipe.
			if (dead && !doItOnce)
			{
				StartCoroutine(Death());
			}
		}
	}
	
	public virtual System.Collections.IEnumerator Death()
	{
		doItOnce = true;
		isDead = true;
		queenRig.animation.Play("AtkSwipe");
		// Prefab2 is spawned at theObject2 four times, at about 0, 2.5, 3.5 and 4.5 seconds; Clone
		// keeps only the latest instance.
		Clone = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Prefab2, theObject2.position, theObject2.rotation);
		yield return new UnityEngine.WaitForSeconds(2.5f);
		Clone = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Prefab2, theObject2.position, theObject2.rotation);
		queen.animation.Play("QueenBossSlideOut");
		queenRig.animation.Play("Block");
		yield return new UnityEngine.WaitForSeconds(1);
		Clone = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Prefab2, theObject2.position, theObject2.rotation);
		yield return new UnityEngine.WaitForSeconds(1);
		Clone = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Prefab2, theObject2.position, theObject2.rotation);
		yield return new UnityEngine.WaitForSeconds(5);
		UnityEngine.MonoBehaviour.print("Queen Dead");
	}
	
	public virtual System.Collections.IEnumerator Reset()
	{
		yield return new UnityEngine.WaitForSeconds(0.5f);
	}
	
	public virtual System.Collections.IEnumerator StartFight()
	{
		if (targetHealth.enemyLife >= 1)
		{
			if (!nextStage1)
			{
				doItOnce = true;
				nextStage1 = true; //THE NEXT STAGE. HUD BTNS UP, MUSIC, CAMERA POSITION AND LEVEL
				// Every HUD object is placed at (50, 0, 0) for the intro; nothing in this class
				// moves them back.
				hudMove1.transform.position = new UnityEngine.Vector3(50, 0, 0);
				hudMove2.transform.position = new UnityEngine.Vector3(50, 0, 0);
				hudMove3.transform.position = new UnityEngine.Vector3(50, 0, 0);
				hudMove4.transform.position = new UnityEngine.Vector3(50, 0, 0);
				hudMove5.transform.position = new UnityEngine.Vector3(50, 0, 0);
				hudJump.transform.position = new UnityEngine.Vector3(50, 0, 0);
				hudShoot.transform.position = new UnityEngine.Vector3(50, 0, 0);
				hudWeapon1.transform.position = new UnityEngine.Vector3(50, 0, 0);
				hudWeapon2.transform.position = new UnityEngine.Vector3(50, 0, 0);
				hudCreature.transform.position = new UnityEngine.Vector3(50, 0, 0);
				queen.animation.Play("QueenBossSlideIn");
				yield return new UnityEngine.WaitForSeconds(4);
				audioObject.audio.Play();
				queen.animation.Play("QueenBossIdle");
				queenRig.animation.Play("Block");
				yield return new UnityEngine.WaitForSeconds(1);
				targetStartTalk.Communication21();
				// This object jumps to a fixed point and the ranges grow to 12 and 13, so later
				// distance checks measure from there.
				transform.position = new UnityEngine.Vector3(8.107586f, -2.515268f, -5.071276f);
				distanceNumberNear = 12;
				distanceNumberFar = 13;
				yield return new UnityEngine.WaitForSeconds(2);
				queenRig.animation.Play("ReleaseBlock");
				yield return new UnityEngine.WaitForSeconds(1);
				queenRig.animation.Play("idle");
				yield return new UnityEngine.WaitForSeconds(3);
				// The intro spends about 11 seconds in waits (4 + 1 + 2 + 1 + 3) before the hit
				// trigger turns on.
				ableHitQueenTrigger.SetActiveRecursively(true);
				// Clearing doItOnce once the intro is over lets Update start the next StartFight,
				// which will skip the intro, unless this one goes on into an attack below.
				doItOnce = false;
			}
			// The braceless ifs nest: an attack needs the queen alive, nearHitRange false,
			// readyQueen and nextStage1 set and the queen not stuck; if any test fails, the
			// coroutine ends with doItOnce false and Update retries next frame.
			if (targetHealth.enemyLife >= 1)
			if (!nearHitRange)
			{
				if (NextBtnCommunication.readyQueen && nextStage1)
				if (!target2.isStuck)
				{
					// The float overload returns 1 to 10 and the cast truncates, so atkOrSpit is
					// normally 1 to 9. Values 1 to 6, about two thirds of draws, choose the spit
					// and 7 to 9 the swipe, since 6 is caught by the first test.
					atkOrSpit = (int)UnityEngine.Random.Range(1, 10f);
					doItOnce = true;
					UnityEngine.MonoBehaviour.print(atkOrSpit);
					if (atkOrSpit >= 1 && atkOrSpit <= 6)
					{
						doItOnce = true;
						ableHitQueenTrigger.SetActiveRecursively(true);
						yield return new UnityEngine.WaitForSeconds(3);
						isAtk = true;
						queenRig.animation.Play("Spit");
						// If she dies during the three-second wait, the attack ends here and
						// Update starts Death.
						if (targetHealth.enemyLife >= 1)
						{
							// Four Prefab projectiles spawn at theObject 0.2 seconds apart; isAtk
							// then stays true for one more second.
							yield return new UnityEngine.WaitForSeconds(0.4f);
							Clone = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Prefab, theObject.position, theObject.rotation);
							yield return new UnityEngine.WaitForSeconds(0.2f);
							Clone = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Prefab, theObject.position, theObject.rotation);
							yield return new UnityEngine.WaitForSeconds(0.2f);
							Clone = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Prefab, theObject.position, theObject.rotation);
							yield return new UnityEngine.WaitForSeconds(0.2f);
							Clone = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Prefab, theObject.position, theObject.rotation);
							yield return new UnityEngine.WaitForSeconds(1);
							isAtk = false;
							yield return new UnityEngine.WaitForSeconds(1);
							queenRig.animation.Play("idle");
							queen.animation.Play("QueenBossIdle");
							doItOnce = false;
						}
						else
						{
							isAtk = false;
							doItOnce = false;
						}
					}
					else
					{
						// isAtk is true for the three seconds of the swipe, and the branch takes
						// seven seconds in all before doItOnce clears.
						if (atkOrSpit >= 6 && atkOrSpit <= 10 && targetHealth.enemyLife >= 1)
						{
							doItOnce = true;
							ableHitQueenTrigger.SetActiveRecursively(true);
							yield return new UnityEngine.WaitForSeconds(3);
							isAtk = true;
							queen.animation.Play("QueenStrikeIn");
							queenRig.animation.Play("AtkSwipe");
							yield return new UnityEngine.WaitForSeconds(3);
							isAtk = false;
							yield return new UnityEngine.WaitForSeconds(1);
							queenRig.animation.Play("idle");
							queen.animation.Play("QueenBossIdle");
							doItOnce = false;
						}
					}
				}
				else
				{
					if (target2.isStuck)
					{
					}
				}
			}
			else
			{
				if (nearHitRange)
				{
				}
			}
		}
	}
	
}
