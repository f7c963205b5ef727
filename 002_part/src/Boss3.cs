using UnityEngine;

/// <summary>
/// Heals 50 the first time its life falls to 50 or less; healed then arms its lasers.
/// </summary>
public class Boss3 : Boss1 {
	
	public QueenBossHealth target;
	public bool healed;
	
	public virtual void Update() {
		if (!healed && target.enemyLife <= 50) {
			target.enemyLife = target.enemyLife + 50;
			healed = true;
		}
	}
}
