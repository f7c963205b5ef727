/*
 * On a click on this object's collider, spawns Prefab at theObject's pose and keeps the newest
 * copy in Clone.
 */
using UnityEngine;

[System.Serializable]
public class ShootButton : MonoBehaviour
{
	public Transform Prefab;
	public Transform Clone;
	public Transform theObject;

	public virtual void OnMouseDown ()
	{
		Clone = (Transform) Instantiate(Prefab, theObject.position, theObject.rotation);
	}
}
