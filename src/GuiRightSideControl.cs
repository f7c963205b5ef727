using UnityEngine;

/// <summary>
/// The shoot button: shooting is true while it is held.
/// </summary>
public class GuiRightSideControl : MonoBehaviour {
	
	public bool shooting;
	
	public virtual void OnMouseDown() {
		shooting = true;
	}
	
	public virtual void OnMouseUp() {
		shooting = false;
	}
}
