using UnityEngine;

public class ActivateInAppPurPopUp : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Spawns the purchase popup, then removes the ad banner and marks ads unloaded.
		Instantiate(S_Config.InAppPopUp);

		AdBinding.destroyAdBanner();
		
		S_Config.hasAdsLoaded = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
