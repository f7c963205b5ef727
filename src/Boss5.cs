/*
 * Drives a scripted boss fight as a chain of coroutines. Start hides the teleport markers and mini
 * enemy holders and runs Begin, an intro that hands off to MoveBoss1. MoveBoss1, MoveBoss2 and
 * MoveBoss3 each run six timed teleport steps, then start the next, looping back to MoveBoss1.
 * Before each step target.enemyLife is compared with lifeToJumpOn, and a hit starts JumpUp, which
 * lifts the boss and releases a mini enemy wave on its first and second rise. The shared static
 * flags jump1 and jump2 pause the steps and block further jumps; BackDown clears jump1, and clears
 * jump2 only while numJump is at most 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Boss5 : MonoBehaviour
{
	public bool bossHasWaited;

	/// <summary>
	/// teleport1 to teleport4 are the end-point markers switched on at every MoveBoss step, and
	/// their TeleportAnimation also plays when a mini enemy wave appears. teleport4 alone is also
	/// the end point for the teleports in Begin and BackDown.
	/// </summary>
	public GameObject teleport1;

	public GameObject teleport2;

	public GameObject teleport3;

	public GameObject teleport4;

	/// <summary>
	/// Switched on only by JumpUp, as the end point of the teleport that comes before the jump.
	/// </summary>
	public GameObject teleport5;

	/// <summary>
	/// Effect on the boss itself. Start and Begin hide it, and every teleport switches it on and
	/// plays its TeleportAnimation.
	/// </summary>
	public GameObject selfTeleport;

	/// <summary>
	/// Health source for the whole fight. Each step reads enemyLife for both the jump test and the
	/// colour cue, and the first JumpUp adds 50 to it.
	/// </summary>
	public QueenBossHealth target;

	public GameObject boss;

	public GameObject bossRig;

	public GameObject dropHolder;

	/// <summary>
	/// Set to true by JumpUp once its 3-second rise is over, and back to false as soon as BackDown
	/// starts.
	/// </summary>
	public bool enemyInAir;

	/// <summary>
	/// Health at or below which a step starts a jump. It starts at 200, and BackDown lowers it to
	/// 100. Example: the first jump fires once a step sees 180, JumpUp raises health to 230, and a
	/// second jump can fire only once health is back at 100 or below.
	/// </summary>
	public int lifeToJumpOn = 200;

	public ReleaseBigBoss target1;

	/// <summary>
	/// Static, so the flag is shared by every Boss5 instance and keeps its value after this object
	/// is destroyed. Start clears it, so a second run of the fight within the same session begins
	/// as the first did. It is set to true when a jump starts and set back to false in BackDown.
	/// While it is true, each MoveBoss step skips its wait, its teleport and its colour check.
	/// </summary>
	[NonSerialized]
	public static bool jump1;

	/// <summary>
	/// Static like jump1. It is set together with jump1 when a jump starts, and every step tests it
	/// so no new jump begins while it is true. BackDown clears it only while numJump is at most 1,
	/// so once numJump has reached 2 by the time BackDown runs, no step starts another jump until
	/// Start runs again.
	/// </summary>
	[NonSerialized]
	public static bool jump2;

	/// <summary>
	/// Count of jumps that have finished their rise; JumpUp raises it after its 3-second wait. At 0
	/// it makes JumpUp add 50 health, the values 1 and 2 choose MiniEnemy1 and MiniEnemy2, and
	/// BackDown compares it with 1 to decide whether jump2 is cleared.
	/// </summary>
	public int numJump;

	/// <summary>
	/// Its activeDistance is set to 0 while the boss drops in or jumps. It is set to 50 once the
	/// boss is in place, at the end of Begin and in BackDown.
	/// </summary>
	public AlienScoutAim bigBossAiAim;

	/// <summary>
	/// Only its audio is used, started 0.3 seconds into the drop in Begin.
	/// </summary>
	public GameObject dropTex;

	/// <summary>
	/// Targets 1 to 4 belong to the first wave and 5 to 8 to the second. Each is paired by number
	/// with a holder that gets activated and a rig that crouches.
	/// </summary>
	public EnemyAi miniEnemyTarget1;

	public EnemyAi miniEnemyTarget2;

	public EnemyAi miniEnemyTarget3;

	public EnemyAi miniEnemyTarget4;

	public GameObject miniEnemyHolder1;

	public GameObject miniEnemyHolder2;

	public GameObject miniEnemyHolder3;

	public GameObject miniEnemyHolder4;

	public GameObject miniEnemyRig1;

	public GameObject miniEnemyRig2;

	public GameObject miniEnemyRig3;

	public GameObject miniEnemyRig4;

	public EnemyAi miniEnemyTarget5;

	public EnemyAi miniEnemyTarget6;

	public EnemyAi miniEnemyTarget7;

	public EnemyAi miniEnemyTarget8;

	public GameObject miniEnemyHolder5;

	public GameObject miniEnemyHolder6;

	public GameObject miniEnemyHolder7;

	public GameObject miniEnemyHolder8;

	public GameObject miniEnemyRig5;

	public GameObject miniEnemyRig6;

	public GameObject miniEnemyRig7;

	public GameObject miniEnemyRig8;

	/// <summary>
	/// health1 and health2 are shown with the first wave, and health3 and health4 with the second.
	/// </summary>
	public GameObject health1;

	public GameObject health2;

	public GameObject health3;

	public GameObject health4;

	/// <summary>
	/// Hides every teleport marker, both mini enemy waves and the self teleport effect, so each
	/// appears only when a later coroutine switches it on, then starts the intro. Begin is the only
	/// way into the move loop, so the loop is started once per Start.
	/// </summary>
	public virtual void Start()
	{
		teleport1.SetActiveRecursively(false);
		teleport2.SetActiveRecursively(false);
		teleport3.SetActiveRecursively(false);
		teleport4.SetActiveRecursively(false);
		teleport5.SetActiveRecursively(false);
		miniEnemyHolder1.SetActiveRecursively(false);
		miniEnemyHolder2.SetActiveRecursively(false);
		miniEnemyHolder3.SetActiveRecursively(false);
		miniEnemyHolder4.SetActiveRecursively(false);
		miniEnemyHolder5.SetActiveRecursively(false);
		miniEnemyHolder6.SetActiveRecursively(false);
		miniEnemyHolder7.SetActiveRecursively(false);
		miniEnemyHolder8.SetActiveRecursively(false);
		selfTeleport.SetActiveRecursively(false);
		boss.SetActiveRecursively(true);
		jump1 = false;
		jump2 = false;
		StartCoroutine_Auto(Begin());
	}

	public virtual IEnumerator Begin()
	{
		// Aiming is off for the 2 seconds of drop waits (0.3 + 0.2 + 0.5 + 1) and turned on at 50
		// once the boss has landed.
		bigBossAiAim.activeDistance = 0;
		selfTeleport.SetActiveRecursively(false);
		boss.animation.Play("DropBossBot");
		yield return new WaitForSeconds(0.3f);
		dropTex.audio.Play();
		yield return new WaitForSeconds(0.2f);
		bossRig.animation.Play("FallDown");
		yield return new WaitForSeconds(0.5f);
		// Begin plays the drop clips on boss, bossRig and this object in a fixed order. The waits
		// between them set when each clip and sound starts.
		boss.animation.Play("DropBossTexture");
		yield return new WaitForSeconds(1);
		bigBossAiAim.activeDistance = 50;
		audio.Play();
		bossRig.animation.Play("Crouch");
		selfTeleport.SetActiveRecursively(true);
		selfTeleport.animation.Play("TeleportAnimation");
		animation.Play("BigBoss_TranslateBossPosition");
		teleport4.SetActiveRecursively(true);
		teleport4.animation.Play("EndPointAnimation");
		yield return new WaitForSeconds(1);
		// The clip is stopped before transform.position is written, so that if the clip animates
		// position it cannot write over the new spot on later frames. Every teleport below keeps
		// this order.
		animation.Stop("BigBoss_TranslateBossPosition");
		// Begin places dropHolder at x -20.66731, while JumpUp and BackDown both use -21.46263, so
		// after the first jump it stays at the latter. The boss starts at (-6.69374, 67.54426),
		// the same spot MoveBoss1 and MoveBoss3 end on.
		dropHolder.transform.position = new Vector3(-20.66731f, 105.1634f, 0);
		transform.position = new Vector3(-6.69374f, 67.54426f, 0);
		// Begin ends here, and from now on the MoveBoss chain keeps itself running.
		StartCoroutine_Auto(MoveBoss1());
	}

	/// <summary>
	/// Brings in the first wave. It plays the teleport flash on markers 1 to 4, activates holders 1
	/// to 4 with health1 and health2, and lets the four EnemyAi patrol for one second before
	/// stopping them and playing Crouch on their rigs. JumpUp starts it when numJump becomes 1.
	/// </summary>
	public virtual IEnumerator MiniEnemy1()
	{
		audio.Play();
		teleport1.animation.Play("TeleportAnimation");
		teleport2.animation.Play("TeleportAnimation");
		teleport3.animation.Play("TeleportAnimation");
		teleport4.animation.Play("TeleportAnimation");
		miniEnemyHolder1.SetActiveRecursively(true);
		miniEnemyHolder2.SetActiveRecursively(true);
		miniEnemyHolder3.SetActiveRecursively(true);
		miniEnemyHolder4.SetActiveRecursively(true);
		health1.SetActiveRecursively(true);
		health2.SetActiveRecursively(true);
		miniEnemyTarget1.canPatrol = true;
		miniEnemyTarget2.canPatrol = true;
		miniEnemyTarget3.canPatrol = true;
		miniEnemyTarget4.canPatrol = true;
		// Patrol stays enabled for this one second only, and afterwards the four are held still in
		// Crouch.
		yield return new WaitForSeconds(1);
		miniEnemyTarget1.canPatrol = false;
		miniEnemyTarget2.canPatrol = false;
		miniEnemyTarget3.canPatrol = false;
		miniEnemyTarget4.canPatrol = false;
		miniEnemyRig1.animation.Play("Crouch");
		miniEnemyRig2.animation.Play("Crouch");
		miniEnemyRig3.animation.Play("Crouch");
		miniEnemyRig4.animation.Play("Crouch");
	}

	/// <summary>
	/// Runs the same sequence as MiniEnemy1 for the second wave, using holders, targets and rigs 5
	/// to 8 with health3 and health4. JumpUp starts it when numJump becomes 2.
	/// </summary>
	public virtual IEnumerator MiniEnemy2()
	{
		audio.Play();
		teleport1.animation.Play("TeleportAnimation");
		teleport2.animation.Play("TeleportAnimation");
		teleport3.animation.Play("TeleportAnimation");
		teleport4.animation.Play("TeleportAnimation");
		miniEnemyHolder5.SetActiveRecursively(true);
		miniEnemyHolder6.SetActiveRecursively(true);
		miniEnemyHolder7.SetActiveRecursively(true);
		miniEnemyHolder8.SetActiveRecursively(true);
		health3.SetActiveRecursively(true);
		health4.SetActiveRecursively(true);
		miniEnemyTarget5.canPatrol = true;
		miniEnemyTarget6.canPatrol = true;
		miniEnemyTarget7.canPatrol = true;
		miniEnemyTarget8.canPatrol = true;
		yield return new WaitForSeconds(1);
		miniEnemyTarget5.canPatrol = false;
		miniEnemyTarget6.canPatrol = false;
		miniEnemyTarget7.canPatrol = false;
		miniEnemyTarget8.canPatrol = false;
		miniEnemyRig5.animation.Play("Crouch");
		miniEnemyRig6.animation.Play("Crouch");
		miniEnemyRig7.animation.Play("Crouch");
		miniEnemyRig8.animation.Play("Crouch");
	}

	/// <summary>
	/// Runs one jump. With aiming off, it teleports the boss via teleport5, snaps it to the jump
	/// spot and plays the jump clips for 3 seconds, then marks it airborne, counts the jump and
	/// starts the matching wave. It does not land the boss, so aiming stays at 0 and the move steps
	/// stay paused until BackDown runs. It reads neither jump1 nor jump2.
	/// </summary>
	public virtual IEnumerator JumpUp()
	{
		bigBossAiAim.activeDistance = 0;
		dropHolder.transform.position = new Vector3(-21.46263f, 105.1634f, 0);
		print("Big Boss gonna Jump");
		// Only the first jump adds 50 health, because numJump is still 0 until the increment
		// below. For example, a jump triggered at 180 leaves enemyLife at 230, above the 200
		// ceiling of the yellow cue.
		if (numJump == 0)
		{
			target.enemyLife = target.enemyLife + 50;
		}
		animation.Play("BigBoss_TranslateBossPosition");
		selfTeleport.SetActiveRecursively(true);
		selfTeleport.animation.Play("TeleportAnimation");
		audio.Play();
		teleport5.SetActiveRecursively(true);
		teleport5.animation.Play("EndPointAnimation");
		yield return new WaitForSeconds(1);
		animation.Stop("BigBoss_TranslateBossPosition");
		transform.position = new Vector3(-21.09181f, 67.36631f, 0);
		bossRig.animation.Play("JumpUp");
		animation.Play("BigBoss_JumpUp");
		// The jump clips get 3 seconds before the boss counts as airborne and its wave is
		// released.
		yield return new WaitForSeconds(3);
		enemyInAir = true;
		// The count rises only here, after the rise. A count of 1 starts the first wave, 2 starts
		// the second, and any higher count starts none.
		numJump++;
		print(numJump);
		if (numJump == 1)
		{
			StartCoroutine_Auto(MiniEnemy1());
		}
		else
		{
			if (numJump == 2)
			{
				StartCoroutine_Auto(MiniEnemy2());
			}
		}
	}

	/// <summary>
	/// Lands the boss. It clears enemyInAir, crouches for 2 seconds, then teleports via teleport4
	/// back to (-6.69374, 67.54426) and restores aiming. It then releases the paused MoveBoss chain
	/// by clearing jump1, and lowers lifeToJumpOn to 100 so the next jump needs health at or below
	/// 100.
	/// </summary>
	public virtual IEnumerator BackDown()
	{
		enemyInAir = false;
		bossRig.animation.Play("Crouch");
		yield return new WaitForSeconds(2);
		animation.Play("BigBoss_TranslateBossPosition");
		selfTeleport.SetActiveRecursively(true);
		selfTeleport.animation.Play("TeleportAnimation");
		audio.Play();
		teleport4.SetActiveRecursively(true);
		teleport4.animation.Play("EndPointAnimation");
		yield return new WaitForSeconds(1);
		dropHolder.transform.position = new Vector3(-21.46263f, 105.1634f, 0);
		animation.Stop("BigBoss_TranslateBossPosition");
		transform.position = new Vector3(-6.69374f, 67.54426f, 0);
		bigBossAiAim.activeDistance = 50;
		// jump1 is cleared only after the boss is back in place and aiming is restored, so a step
		// that resumes finds the boss at this spot.
		jump1 = false;
		lifeToJumpOn = 100;
		// After the first jump numJump is 1, so jump2 is cleared and one more jump can fire at the
		// new threshold of 100. After the second jump it is 2, so jump2 stays set and no further
		// jump starts.
		if (numJump <= 1)
		{
			jump2 = false;
		}
	}

	/// <summary>
	/// One pass of six move steps. Each step first starts a jump if jump2 is clear and health is at
	/// or below lifeToJumpOn. If no jump is under way, it then sets the colour cue, waits (5, 5, 5,
	/// 1, 1 and 5 seconds here), teleports via markers 1 to 4 and snaps to a fixed position. A full
	/// pass with no jump takes 0.5 + 22 + 6 = 28.5 seconds.
	/// </summary>
	public virtual IEnumerator MoveBoss1()
	{
		// When jump1 is set this is the only wait in a pass, so during a jump the chain cycles
		// through MoveBoss1, 2 and 3 every 0.5 seconds without moving the boss, rather than
		// looping within one frame.
		yield return new WaitForSeconds(0.5f);
		// The jump test runs only between steps, so a jump can start up to one step length (5 + 1
		// = 6 seconds) after health crosses the threshold.
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			// JumpUp reads neither flag, so starting it before setting them, as here, has the same
			// effect as the order used in the later steps.
			StartCoroutine_Auto(JumpUp());
			jump1 = true;
			jump2 = true;
		}
		if (jump1 == false)
		{
			// Colour cue from the current health. For example, 120 plays the yellow clip, exactly
			// 50 or anything below plays the red one, and anything above 200 starts neither clip.
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			// A 5-second pause before the boss teleports. The second wait in each step gives the
			// teleport clip its one second.
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-35.35456f, 75.40294f, 0);
		}
		// Every later step repeats the same test, so a jump can start before any of the six steps,
		// and the steps after it are skipped.
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-6.69374f, 75.47929f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-35.35456f, 67.50381f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			// This step and the next use a 1-second pause instead of 5, so the boss moves on
			// faster through them.
			yield return new WaitForSeconds(1);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-6.69374f, 75.47929f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(1);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-35.35456f, 67.50381f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-6.69374f, 67.54426f, 0);
		}
		// Restart1 is the last statement, so this coroutine ends as MoveBoss2 starts, and only one
		// pass runs at a time.
		Restart1();
	}

	/// <summary>
	/// Runs the same six-step pass as MoveBoss1 with its own positions and pauses of 5, 1, 1, 5, 5
	/// and 5 seconds, which is also 28.5 seconds with no jump. It ends by starting MoveBoss3
	/// through Restart2.
	/// </summary>
	public virtual IEnumerator MoveBoss2()
	{
		yield return new WaitForSeconds(0.5f);
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-6.69374f, 75.47929f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(1);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-35.35456f, 67.50381f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(1);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-6.69374f, 75.47929f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-35.35456f, 75.40294f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-6.69374f, 67.54426f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-35.35456f, 75.40294f, 0);
		}
		Restart2();
	}

	/// <summary>
	/// Runs the same pass again with pauses of 5, 5, 5, 1, 1 and 5 seconds. It ends at (-6.69374,
	/// 67.54426), the spot MoveBoss1 also ends on, and restarts MoveBoss1 through Restart3.
	/// </summary>
	public virtual IEnumerator MoveBoss3()
	{
		yield return new WaitForSeconds(0.5f);
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-35.35456f, 67.50381f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-35.35456f, 75.40294f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-6.69374f, 75.47929f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(1);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-35.35456f, 75.40294f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(1);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-35.35456f, 67.50381f, 0);
		}
		if (jump2 == false && target.enemyLife <= lifeToJumpOn)
		{
			jump1 = true;
			jump2 = true;
			StartCoroutine_Auto(JumpUp());
		}
		if (jump1 == false)
		{
			if (target.enemyLife <= 200 && target.enemyLife > 50)
			{
				animation.Play("BigBoss_LowHealthYellow");
			}
			if (target.enemyLife <= 50)
			{
				animation.Play("BigBoss_LowHealthRed");
			}
			yield return new WaitForSeconds(5);
			animation.Play("BigBoss_TranslateBossPosition");
			selfTeleport.SetActiveRecursively(true);
			selfTeleport.animation.Play("TeleportAnimation");
			audio.Play();
			teleport1.SetActiveRecursively(true);
			teleport1.animation.Play("EndPointAnimation");
			teleport2.SetActiveRecursively(true);
			teleport2.animation.Play("EndPointAnimation");
			teleport3.SetActiveRecursively(true);
			teleport3.animation.Play("EndPointAnimation");
			teleport4.SetActiveRecursively(true);
			teleport4.animation.Play("EndPointAnimation");
			yield return new WaitForSeconds(1);
			animation.Stop("BigBoss_TranslateBossPosition");
			transform.position = new Vector3(-6.69374f, 67.54426f, 0);
		}
		Restart3();
	}

	/// <summary>
	/// Each Restart starts the next pass as a new coroutine rather than looping inside one, so
	/// MoveBoss1, 2 and 3 form a ring, and nothing in these methods ends it.
	/// </summary>
	public virtual void Restart1()
	{
		StartCoroutine_Auto(MoveBoss2());
	}

	public virtual void Restart2()
	{
		StartCoroutine_Auto(MoveBoss3());
	}

	/// <summary>
	/// Closes the ring by starting MoveBoss1 again. The jump test and colour cue carry on from the
	/// current health, flags and numJump, since none of them is reset between passes.
	/// </summary>
	public virtual void Restart3()
	{
		StartCoroutine_Auto(MoveBoss1());
	}

	public virtual void Main()
	{
	}
}
