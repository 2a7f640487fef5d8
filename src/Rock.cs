/*
 * Turns on this object's rigidbody gravity once the object tagged Player comes within 50 units.
 */
using UnityEngine;

public class Rock : MonoBehaviour {
	Transform Target;

	void Start () {
		Target = GameObject.FindGameObjectWithTag("Player").transform;
	}

	void Update () {
		if((Vector3.Distance(transform.position,Target.position) <50 )&& rigidbody.useGravity == false){
		rigidbody.useGravity = true;
		}
	}
}
