using UnityEngine;

/// <summary>
/// Holds only a public ResetIsActive flag, which the class itself never reads or changes.
/// </summary>
public class BtnReset : MonoBehaviour {
	
	public bool ResetIsActive;
}
