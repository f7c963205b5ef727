/// <summary>
/// Destroys the GameObject of any collider entering this trigger and spawns an explosion at this
/// object's own position and rotation.
/// </summary>
[System.Serializable]
public class LazerStopper : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform explosion;
	
	public virtual void OnTriggerEnter(UnityEngine.Collider otherObject)
	{
		UnityEngine.Transform clone;
		clone = null;
		clone = (UnityEngine.Transform)UnityEngine.Object.Instantiate(explosion, transform.position, transform.rotation);
		UnityEngine.Object.DestroyObject(otherObject.gameObject);
		UnityEngine.MonoBehaviour.print("HitGround");
	}
	
}
