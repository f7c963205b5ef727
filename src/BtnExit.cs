/*
 * Defines an exit button component whose Update method does nothing.
 */
using UnityEngine;

[System.Serializable]
public class BtnExit : MonoBehaviour {

    public virtual void Update () {
	}

}
