/*
 * Waits ten seconds after the object starts, then destroys it.
 */
using UnityEngine;
using System.Collections;

public class Mist : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(10);
		Destroy(this.gameObject);
	}

	void Update () {
	}
	
    }
