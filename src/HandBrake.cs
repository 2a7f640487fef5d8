/*
 * Toggles a handbrake from the "b" key or from a touch lifted over the "Hand" GUI texture, and
 * applies brake torque to four wheel colliders every frame while it is on.
 */
using UnityEngine;

[System.Serializable]
public class HandBrake : MonoBehaviour {
	private bool Brake;
	public WheelCollider Wheel1;
	public WheelCollider Wheel2;
	public WheelCollider Wheel3;
	public WheelCollider Wheel4;
	public GUITexture fren;
	
	// Use this for initialization
	public virtual void Start () {
		Brake = false;
		// Replaces any texture assigned in the inspector with the one on the object named "Hand".
		fren = GameObject.Find("Hand").guiTexture;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Brake) {
			// Torque is set again every frame while the brake is on.
			Wheel1.brakeTorque = 1000;
			Wheel2.brakeTorque = 1000;
			Wheel3.brakeTorque = 1000;
			Wheel4.brakeTorque = 1000;
		}
		// The key toggles only the local flag, while a touch also toggles MotorScript.Brake.
		if (Input.GetKeyDown("b")) {
			Brake = !Brake;
		}
		foreach (Touch touch in Input.touches) { if (touch.phase == TouchPhase.Ended && fren.HitTest(touch.position)) { Brake = !Brake;
			MotorScript.Brake = !MotorScript.Brake;}}
	}
	public virtual void Main() {}
}
