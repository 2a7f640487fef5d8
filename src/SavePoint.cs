using UnityEngine;

public class SavePoint : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	}
	

	void Update () {

	}
	
	void OnTriggerEnter(Collider x) { //SA√àÀú tetiklendi√à¬üinde 
		// Both the Save object and this one are destroyed, so this fires only once.
		if(x.gameObject.tag == "Save") //Save tagini tetikle
		{
			Destination.save=true;
			Destroy(x.gameObject);
			Destroy (this.gameObject);
		}
	}
}
