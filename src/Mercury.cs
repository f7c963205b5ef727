/*
 * Adds 4 to SidescrollControl's static extra speed while the shared creature flag is set; when it
 * clears, the speed goes back to 0 and this object deactivates itself.
 */
using UnityEngine;

public class Mercury : MonoBehaviour {


public SidescrollControl frankie;
public int extraSpeed;
private SidescrollControl other;



public void OnDisable() {
 SidescrollControl.extraSpeed = 0;
}

void Start () {
other = (SidescrollControl)gameObject.GetComponent("SidescrollControl");
}

void Update () {
if(S_Config.b_creatureActive){
SidescrollControl.extraSpeed = 4;
		}
		if(!S_Config.b_creatureActive){
		SidescrollControl.extraSpeed = 0;
		gameObject.SetActiveRecursively (false);
		}
		
}
}
