/*
 * While this trigger touches a "Camur"-tagged object, the wheel collider's sideways grip drops to
 * 0.1 and the Player-tagged body gets drag 10. On exit, grip returns to Side and drag to 0.
 */
using UnityEngine;

[System.Serializable]
public class Wheel : MonoBehaviour {


	public WheelCollider an;

	public float Side;

	public float Direct;
	
	public GameObject araba;


	public virtual void Start () {
		araba = GameObject.FindGameObjectWithTag("Player");
	}


	public virtual void Update () {

	}

	// Camura girerken yere tutunurluluk azaliyor. (Araba havadaymis gibi kaygan.)
	public virtual void OnTriggerStay(Collider x) {
		if(x.gameObject.tag=="Camur"){
			// WheelFrictionCurve is a struct, so the copy is edited and assigned back; setting
			// stiffness alone would not change the collider.
			WheelFrictionCurve friction=an.sidewaysFriction;
			friction.stiffness=0.1f;
			an.sidewaysFriction=friction;
			araba.rigidbody.drag=10;
		}
	}
	// Camurdan ciktiktan sonra yere tutunurluluk artiyor.(Normalize oluyor).
	public virtual void OnTriggerExit(Collider x) {
		if(x.gameObject.tag=="Camur"){
			WheelFrictionCurve friction=an.sidewaysFriction;
			friction.stiffness=Side;
			an.sidewaysFriction=friction;
			araba.rigidbody.drag=0;
		}
	}

}
