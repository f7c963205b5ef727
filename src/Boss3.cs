using System.Collections;
using UnityEngine;

/// <summary>
/// Heals 50 the first time its life falls to 50 or less; healed then arms its lasers.
/// </summary>
public class Boss3 : Boss1 {
	
	public QueenBossHealth target;
	public bool healed;
	
	public virtual void Update() {
		if (!healed && target.enemyLife <= 50) {
			healed = true;
			StartCoroutine(Heal());
		}
	}
	
	// The heal waits a frame, so every script sees the frame in which the life fell to 50 or less.
	public virtual IEnumerator Heal() {
		yield return null;
		target.enemyLife = target.enemyLife + 50;
	}
}
