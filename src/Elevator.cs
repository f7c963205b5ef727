using UnityEngine;

public class Elevator : MonoBehaviour 
{
    public Transform platform;
    public Transform player;

    void OnTriggerEnter(Collider other)
    {
        // The player entering is parented to the platform and then rides along with it.
        if (other.gameObject.tag == "Player")
        player.parent = platform;
    }
}
