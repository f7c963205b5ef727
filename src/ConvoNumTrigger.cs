/*
 * Once the PlayerAimPoint-tagged object comes within 3 units of doorTrigger, every later frame
 * writes 1 to the talkNext and talkNum preferences.
 */
using UnityEngine;

[System.Serializable]
public class ConvoNumTrigger : MonoBehaviour {

    private bool canSetDoor;
    private GameObject thePlayerAimPoint;
    public GameObject doorTrigger;
    
    // Use this for initialization
    void Start () {
        thePlayerAimPoint = GameObject.FindGameObjectWithTag("PlayerAimPoint");
       
    }
    
    // Update is called once per frame
    void Update () {
        if(Vector3.Distance(thePlayerAimPoint.transform.position,doorTrigger.transform.position) <= 3)
            canSetDoor = true;

        // The latch is never cleared here, so the writes go on after the aim point moves away.
        if(canSetDoor)
        {
            PlayerPrefs.SetInt("talkNext",1);
            PlayerPrefs.SetInt("talkNum",1);
        }
    }
}
