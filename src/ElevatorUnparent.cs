using UnityEngine;

public class ElevatorUnparent : MonoBehaviour 
{

	public Transform platform;
    public Transform player;
	
	void Start()
	{
		// The trigger stays active while hidden.
		renderer.enabled = false;
	}
	
	
	void OnTriggerEnter(Collider other)
    {
        // The player entering is detached and stops following the platform.
        if (other.gameObject.tag == "Player")
        player.parent = null;
    }
}
