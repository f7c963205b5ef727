/*
 * Copies the PlayerPrefs "communication" string into this object's TextMesh every frame.
 */
using UnityEngine;

public class CommunicationControl : MonoBehaviour {
	public string theCommunication;
	void Update () {
			theCommunication = PlayerPrefs.GetString("communication");
			GetComponent <TextMesh> ().text = theCommunication;
	}
}
