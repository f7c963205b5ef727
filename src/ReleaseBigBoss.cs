/*
 * Drives a boss laser attack as a repeating coroutine loop. Each frame the laser tracks the
 * player's aim x, and while the boss is up the drop holder tracks the laser. ShootLazer checks the
 * Boss5 target's air state, charges for ten seconds, fires, waits five more, then reads the laser
 * x to choose which boss drop animation plays before calling the target's BackDown. After every
 * pass it waits one second and Reset starts ShootLazer again, so one chain keeps running from
 * Start onward.
 */
using UnityEngine;
using System.Collections;

public class ReleaseBigBoss : MonoBehaviour {
	public GameObject thePlayerAimPoint;
	public Boss5 target;
	public GameObject bigBoss;
	public GameObject lazerObj;
	public GameObject dropHolder;
	/// <summary>
	/// Set with lazReady when the target is in the air; while true, Update makes dropHolder follow
	/// the laser.
	/// </summary>
	public bool enemyUp = false;
	public GameObject bossRig;
	public GameObject dropBossTex;
	public GameObject dropBossColider;
	/// <summary>
	/// Gates the charge and fire sequence; it is cleared only when a zone branch matches, so a miss
	/// leaves it true and the next pass charges again.
	/// </summary>
	public bool lazReady = false;
	
	public virtual void Start() {
		// The drop texture and collider start hidden; a matching zone branch turns them on.
		dropBossTex.SetActiveRecursively(false);
		dropBossColider.SetActiveRecursively(false);
		StartCoroutine(ShootLazer());
	}
	
	public virtual void Update() {
		{
			{
				// Only x follows the aim point; y and z keep the laser's own height and depth.
				lazerObj.transform.position = new Vector3(thePlayerAimPoint.transform.position.x, lazerObj.transform.position.y, lazerObj.transform.position.z);
			}
			if ((enemyUp == true)) {
				float lazX = lazerObj.transform.position.x;
				dropHolder.transform.position = new Vector3(lazX, dropHolder.transform.position.y, dropHolder.transform.position.z);
			}
		}
	}
	
	public virtual IEnumerator ShootLazer() {
		// Read once per pass; if the target is not in the air and lazReady is false, the pass
		// skips straight to the one-second wait.
		if ((target.enemyInAir == true)) {
			lazReady = true;
			enemyUp = true;
		}
		if ((lazReady == true)) {
			{
				yield return new WaitForSeconds(10);
				lazerObj.animation.Play("ReadyLazer");
				lazerObj.audio.Play();
				yield return new WaitForSeconds(5);
				// The laser x read after the charge picks one zone. Each zone chooses which boss
				// animation plays and how long to wait before the texture swap.
				if ((lazerObj.transform.position.x >= -32.95755f && lazerObj.transform.position.x <= -23.16848f)) {
					enemyUp = false;
					lazReady = false;
					dropBossColider.SetActiveRecursively(true);
					bigBoss.animation.Play("DropBossBot");
					yield return new WaitForSeconds(0.3f);
					dropBossTex.audio.Play();
					yield return new WaitForSeconds(0.2f);
					bossRig.animation.Play("FallDown");
					yield return new WaitForSeconds(0.5f);
					bigBoss.animation.Play("DropBossTexture");
					dropBossTex.SetActiveRecursively(true);
					// Started on the target's own MonoBehaviour, so BackDown runs there rather
					// than on this component.
					target.StartCoroutine(target.BackDown());
				}
				else if ((lazerObj.transform.position.x >= -18.33236f && lazerObj.transform.position.x <= -9.0291f)) {
					enemyUp = false;
					lazReady = false;
					dropBossColider.SetActiveRecursively(true);
					bigBoss.animation.Play("DropBossBot");
					yield return new WaitForSeconds(0.3f);
					dropBossTex.audio.Play();
					yield return new WaitForSeconds(0.2f);
					bossRig.animation.Play("FallDown");
					yield return new WaitForSeconds(0.5f);
					bigBoss.animation.Play("DropBossTexture");
					dropBossTex.SetActiveRecursively(true);
					target.StartCoroutine(target.BackDown());
				}
				else if ((lazerObj.transform.position.x >= -46.14489f && lazerObj.transform.position.x <= -32.95763f)) {
					enemyUp = false;
					lazReady = false;
					dropBossColider.SetActiveRecursively(true);
					bigBoss.animation.Play("DropBossTop");
					yield return new WaitForSeconds(0.3f);
					dropBossTex.audio.Play();
					yield return new WaitForSeconds(0.2f);
					bossRig.animation.Play("FallDown");
					yield return new WaitForSeconds(0.4f);
					bigBoss.animation.Play("DropBossTexture");
					dropBossTex.SetActiveRecursively(true);
					target.StartCoroutine(target.BackDown());
				}
				else if ((lazerObj.transform.position.x >= -9.02906f && lazerObj.transform.position.x <= 4.018744f)) {
					enemyUp = false;
					lazReady = false;
					dropBossColider.SetActiveRecursively(true);
					bigBoss.animation.Play("DropBossTop");
					yield return new WaitForSeconds(0.3f);
					dropBossTex.audio.Play();
					yield return new WaitForSeconds(0.2f);
					bossRig.animation.Play("FallDown");
					yield return new WaitForSeconds(0.4f);
					bigBoss.animation.Play("DropBossTexture");
					dropBossTex.SetActiveRecursively(true);
					target.StartCoroutine(target.BackDown());
				}
				else if ((lazerObj.transform.position.x >= -23.1685f && lazerObj.transform.position.x <= -18.3324f)) {
					enemyUp = false;
					lazReady = false;
					dropBossColider.SetActiveRecursively(true);
					bigBoss.animation.Play("DropBossMid");
					yield return new WaitForSeconds(0.3f);
					dropBossTex.audio.Play();
					yield return new WaitForSeconds(0.2f);
					bossRig.animation.Play("FallDown");
					yield return new WaitForSeconds(0.5f);
					bigBoss.animation.Play("DropBossTexture");
					dropBossTex.SetActiveRecursively(true);
					target.StartCoroutine(target.BackDown());
				}
			}
		}
		// This wait applies on every pass, matched or not, before the loop restarts.
		yield return new WaitForSeconds(1);
		Reset();
	}
	
	public virtual void Reset() {
		// Starts a fresh ShootLazer chain; the previous coroutine ends right after calling this,
		// so only one chain runs at a time.
		StartCoroutine(ShootLazer());
	}
}
