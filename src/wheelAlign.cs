using UnityEngine;

// Bu tip yüklenen WheelColliders içindeki GameObject asılmalıdır.
[System.Serializable]
public class wheelAlign : MonoBehaviour {

	public WheelCollider CorrespondingCollider;

	public float RotationValue;


	public virtual void Update () {
		
		RaycastHit wheelHit;
		wheelHit = new RaycastHit();
		
		// Bu fonksiyon tekerlek pozisyonu.
		Vector3 wheelCenterPos = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		// Tekerin yere degip degmedigini kontrol ediyor.
		if(Physics.Raycast(wheelCenterPos,-CorrespondingCollider.transform.up,out wheelHit,CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius))
			transform.position = wheelHit.point+CorrespondingCollider.transform.up*CorrespondingCollider.radius;
		else
			transform.position = wheelCenterPos-CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
		
		transform.rotation = CorrespondingCollider.transform.rotation *  Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,0);
		
		// Eğer; esneklik 1 den küçük ise, teker biraz gömülüyor.
		if(CorrespondingCollider.sidewaysFriction.stiffness<1)
			transform.position -= new Vector3(0,0.1f,0);
		
		// Eğer; arabanın kütlesi sıfırdan büyük ise ve motorun torku büyük ise;
		if(GameObject.FindGameObjectWithTag("Player").rigidbody.mass>0 && CorrespondingCollider.motorTorque>0)
			RotationValue += CorrespondingCollider.rpm *36 * Time.deltaTime;
		else RotationValue += CorrespondingCollider.rpm *6 * Time.deltaTime;


		WheelHit hit;
		CorrespondingCollider.GetGroundHit(out hit);
	}
}
