/*
 * Scrolls a menu item and its scroll bar while a single touch rests on a collider. Each fixed step
 * it casts a ray from the first touch. If something is hit within 50 units, it adds the touch's
 * movement to the stored positions, clamps them and writes them to both objects.
 */
using UnityEngine; 

public class CreatureSlideMenu : MonoBehaviour 
{

    public GameObject targetItem;
	public GameObject scrollBar;
    public float horizontalLimit   = 2.5f;
    public float verticalLimit     = 2.5f;
    public float horizontalLimitB  = 2.5f;
    public float verticalLimitB    = 2.5f;
    float scrollDistanceX;
    float scrollDistanceY;
	float scrollDistanceBX;
    float scrollDistanceBY;
	RaycastHit hit;
	/// <summary>
	/// Start inverts this mask, so the raycast ignores the layers set here and hits all others.
	/// </summary>
	int layerMask = 260;

    void Start () 
	{
        // Starting from the item's own position keeps it from jumping on the first touch.
        scrollDistanceX  = targetItem.transform.position.x;
        scrollDistanceY  = targetItem.transform.position.y;
		scrollDistanceBX = targetItem.transform.position.x;
        scrollDistanceBY = targetItem.transform.position.y;
		layerMask = ~layerMask;
 
 	}
 
   	 void FixedUpdate () 
	 {
        if (Input.touchCount > 0) 
		{
            Touch myTouch = Input.GetTouch(0);
			Ray ray = Camera.main.ScreenPointToRay (myTouch.position);

        if (Physics.Raycast(ray,out hit,50,layerMask) && (Input.touchCount == 1))
			{	

            float scrollSpeedX = myTouch.deltaPosition.x;
            float scrollSpeedY = myTouch.deltaPosition.y;
 
            // Inside FixedUpdate, Time.deltaTime is the fixed step. A 40-pixel drag at 0.02 s
            // moves x by 0.4, held within ±horizontalLimit.
            scrollDistanceX  = Mathf.Clamp(scrollDistanceX  + scrollSpeedX * Time.deltaTime * 0.5f, -horizontalLimit, horizontalLimit);
            scrollDistanceY  = Mathf.Clamp(scrollDistanceY  + scrollSpeedY * Time.deltaTime * 0.5f, -verticalLimit,   verticalLimit);
			scrollDistanceBX = 1.938092f;
            scrollDistanceBY = Mathf.Clamp(scrollDistanceBY + scrollSpeedY * Time.deltaTime * 0.18f, -verticalLimitB,   verticalLimitB);

            targetItem.transform.position = 
				new Vector3(scrollDistanceX, targetItem.transform.position.y, targetItem.transform.position.z);
            targetItem.transform.position = 
				new Vector3(targetItem.transform.position.x, scrollDistanceY, targetItem.transform.position.z);
 
			// The bar is held at x -1.938092 and moves in y against the item, at the slower 0.18
			// rate.
			scrollBar.transform.position =
				new Vector3(-scrollDistanceBX, scrollBar.transform.position.y, scrollBar.transform.position.z);
 			scrollBar.transform.position = 
				new Vector3(scrollBar.transform.position.x, -scrollDistanceBY, scrollBar.transform.position.z);
 						
            }
        }
    }
}
