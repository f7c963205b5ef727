/*
 * Spins this object every frame about a single local axis at rotateSpeed degrees per second. If
 * several flags are set, forward wins over up, and up wins over right.
 */
using UnityEngine;

[System.Serializable]
public class RotateModels : MonoBehaviour{
	public bool rotateForward; 
	public bool rotateUp; 
	public bool rotateRight; 
	public int rotateSpeed;
	
	// Update is called once per frame
	public virtual void Update () {
		// Scaling by deltaTime ties speed to time: at 90, a 60 fps frame turns 1.5 degrees.
		if (rotateForward)
			transform.Rotate(Vector3.forward * Time.deltaTime * rotateSpeed);
		else if (rotateUp)
			transform.Rotate(Vector3.up * Time.deltaTime * rotateSpeed);
		else if (rotateRight)
			transform.Rotate(Vector3.right * Time.deltaTime * rotateSpeed);
	}
	public virtual void Main () {}
}
