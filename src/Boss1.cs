using UnityEngine;

/// <summary>
/// The boss holds its fire until Begin arms its aim.
/// </summary>
public class Boss1 : MonoBehaviour {
	
	public AlienScoutAim bossAiAim;
	
	public virtual void Start() {
		bossAiAim.activeDistance = 0;
	}
	
	public virtual void Begin() {
		bossAiAim.activeDistance = 50;
	}
}
