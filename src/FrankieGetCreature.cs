using System;
using UnityEngine;

[Serializable]
public class FrankieGetCreature : MonoBehaviour
{
    public GameObject door1;
    public FrankieGetCreature()
    {
    }
    public virtual void SetNextConvo()
    {
        // Saves 7 under "talkNext" in PlayerPrefs, so the value outlasts this object.
        PlayerPrefs.SetInt("talkNext", 7);
        // Deactivates door1, which must be assigned beforehand or this throws.
        this.door1.active = false;
        return;
    }
    public virtual void Main()
    {
        return;
    }
}
