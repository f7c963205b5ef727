/*
 * Sets SidescrollControl's static extra speed to -3 while the shared creature flag is set; when it
 * clears, it resets the speed to 0 and deactivates this object.
 */
using UnityEngine;

public class ShieldGordon : MonoBehaviour {


public SidescrollControl frankie;
public int extraSpeed;
public SidescrollControl other;




public void OnDisable() {
 SidescrollControl.extraSpeed = 0;
}

void Start () {
other = (SidescrollControl)gameObject.GetComponent("SidescrollControl");
}

void Update () {
if(S_Config.b_creatureActive){
SidescrollControl.extraSpeed = -3;
		}
		if(!S_Config.b_creatureActive){
		SidescrollControl.extraSpeed = 0;
		gameObject.SetActiveRecursively (false);
		}
		
}

}
