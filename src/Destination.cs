using UnityEngine;

// The finish. It counts only after the save point was passed.
public class Destination : MonoBehaviour {
	public static bool save;
	public static bool reach;

	// Statics outlive a Retry reload, so they start afresh with the level.
	void Start () {
		save = false;
		reach = false;
	}

	void OnTriggerEnter(Collider x) {
		if(x.gameObject.tag == "Player" && save)
		{
			reach = true;
		}
	}
}
