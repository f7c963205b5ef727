// Stand-in for the mobile Joystick of Unity's Standard Assets: a screen rectangle (touchZone) that takes
// the first finger that starts inside it. position is that finger's place in the rectangle, -1..1 on each
// axis; IsFingerDown is true until the finger lifts. Written for this project from its callers.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public Rect touchZone;
	public Vector2 position;
	int finger = -1;

	void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (finger < 0 && touch.phase == TouchPhase.Began && touchZone.Contains(touch.position)) finger = touch.fingerId;
			if (touch.fingerId != finger) continue;
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				finger = -1;
				position = Vector2.zero;
			}
			else
				position = new Vector2(Mathf.Clamp((touch.position.x - touchZone.center.x) / (touchZone.width / 2), -1, 1),
					Mathf.Clamp((touch.position.y - touchZone.center.y) / (touchZone.height / 2), -1, 1));
		}
	}

	public bool IsFingerDown()
	{
		return finger >= 0;
	}
}
