/*
 * Shows the PlayerPrefs "communication" string on this object's TextMesh, refreshed every frame.
 */
using UnityEngine;

public class CommunicationControlGalactic : MonoBehaviour {
	public string theCommunication;
	void Update () {
			theCommunication = PlayerPrefs.GetString("communication");
			GetComponent <TextMesh> ().text = theCommunication;
	}
}
