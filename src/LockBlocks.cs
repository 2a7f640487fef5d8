using UnityEngine;

public class LockBlocks : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
	// The market scheme is handled by the device's store app, not a browser.
	Application.OpenURL("market://details?id=com.MelleNex.SahinMultiplayer");
	
	
	}

}
