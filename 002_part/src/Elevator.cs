using UnityEngine;

public class Elevator : MonoBehaviour 
{
    public Transform platform;
    public Transform player;

    void OnTriggerEnter()
    {
        // Any collider entering parents the player, who then rides along with the platform.
        player.parent = platform;
    }
}
