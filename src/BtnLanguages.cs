/*
 * Holds only a public IsActive flag, which the class itself never reads or changes.
 */
using UnityEngine;

public class BtnLanguages : MonoBehaviour {
	
	public bool IsActive;
}
