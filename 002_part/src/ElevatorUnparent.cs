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
	
	
	void OnTriggerEnter()
    {
        // The player is detached and stops following the platform.
        player.parent = null;
    }
}
