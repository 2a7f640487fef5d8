using UnityEngine;
using System.Collections;

[System.Serializable]
public class MotorScript : MonoBehaviour {
	
	//Player kontrollerini içeriyor.

	// Özellikleri tekerlek sınırları olarak tanımlıyoruz.
	//Sınır değerler.
	public float steerMax; // Maksimum direksiyon.
	public float motorMax; // Maksimum motor gücü.
	public float brakeMax; // Maksimum fren gücü.
	
	
	public GUITexture gaz;

	
	public GUITexture fren;

	
	public GUITexture Vites;

	
	public GUITexture Farlar;
	
	//Gunduz-Gece Modu.
	public bool Gece;
	
	public float maxSpeed;
	
	// Işıkları Tanımlıyoruz.
	
	public GameObject HeadLight1;
	
	public GameObject HeadLight2;
	
	
	public GameObject BackLight1;
	
	public GameObject BackLight2;
	
	private bool lights; // Işıkların yanıp söndüğü bloke.
	
	private float Damage; // Hasar yapılan bloke.
	
	public static bool Brake; // Duruş bloğu, otomatik veya manuel.
	
	public Transform Com; // Merkezi; araba büyüdüğünde merkez de büyüyor.

	private int vites; // Vites değeri (0 nötr, 1 ileri, -1 geri).

	private float steer; // Direksiyon değeri.

	private float motor; // Motor değeri.

	private float brake; // Fren değeri.

	// Tanımlamalar.

	// Arka dingiller.
	public WheelCollider rearWheel1; 
	public WheelCollider rearWheel2; 
	public WheelCollider rearWheel3;
	public WheelCollider rearWheel4;
	
	// Ön dingiller.
	public WheelCollider frontWheel1; 
	public WheelCollider frontWheel2; 


	
	//Donme acisi
	public static float donmeAcisi;
	
	//Camur
	public GameObject Dirt;
	
	// Camurun konumu.
	private float xc;
	private float yc;
	
	// Camuru cizdiriyor.
	public bool dirtciz;

	// Tanımlamalar sonu.


	

	public virtual void Start () { // Oyun başlar başlamaz ilk ne çalışacak ise
		dirtciz=true;// Camuru haritaya çizdirir.
		// Each axis of the Com offset is multiplied by the car's scale, so the centre of mass
		// moves with a resized model. For example, Com at (0,-0.5,0) with scale 2 gives (0,-1,0).
		rigidbody.centerOfMass = new Vector3(Com.localPosition.x * transform.localScale.x, Com.localPosition.y * transform.localScale.y, Com.localPosition.z * transform.localScale.z);

		//Vites ilk oyuna basladiginda ileri olsun
		vites = 1;
        Brake=false;

		//Sağ altta vites etiketi (vites tanıtıyor).
		gaz=GameObject.Find("Gaz").guiTexture;
		fren=GameObject.Find("Fren").guiTexture;
		Vites=GameObject.Find("Shift").guiTexture;
		Farlar=GameObject.Find("Light").guiTexture;

		// Damage is the only hit-point pool. A wall hit at 10 m/s with mass 1000 removes
		// 10*3.2*1000*2 = 64000, so this start value survives about 8 such hits.
		Damage=550000; // Damage istediginiz kadar buyurebilirsiniz.


		// Camura degildiginde cikacak efekt.
		transform.GetChild(0).gameObject.SetActive(false);
		//Surus ile ilgili gorevleri.
		transform.GetChild(1).gameObject.SetActive(false);


		// Eğer; gece true ise, 
		// değil ise, gündüz.
		if(Gece) lights=true;
		else lights=false;

	}
	
	
	public virtual void Update () { // Game start anında loop eden kod (sürekli güncellediginiz menü vs kodlarda kullanılır)

		//Arabanın sesi hiza gore degisiyor.

		audio.pitch = 1+rigidbody.velocity.magnitude*3.6f/100;
		if(Damage>0) {
				transform.GetChild(1).gameObject.SetActive(false);	

		}else{// Hasarlanma bitmisir.
			// With motorMax at zero every motorTorque below becomes zero. Pause is set again on
			// every frame while Damage stays at or below zero.
			motorMax=0;
			transform.GetChild(1).gameObject.SetActive(true);
			PauseMenu.Pause = true;

		}
		// While paused the gear is forced to neutral. When play resumes the gear stays neutral,
		// and the next shift from neutral goes to reverse.
		if (PauseMenu.Pause) vites=0;
		//L tusuna basildiginda farlar kapanip aciliyor.

		if (Input.GetKeyDown("l"))
		{
			lights=!lights;
		}

		// B tusu ile fren kilidi.
		if (Input.GetKeyDown("b"))
		{
			Brake=!Brake;
		}

		// Işık sistemi.
		if (lights) {// Gece-Gündüz durumları.
			HeadLight1.gameObject.light.intensity=0.5f;
			HeadLight2.gameObject.light.intensity=0.5f;
			
			
			BackLight1.gameObject.light.intensity=0.5f;
			BackLight2.gameObject.light.intensity=0.5f;
		}
		else {
			HeadLight1.gameObject.light.intensity=0;
			HeadLight2.gameObject.light.intensity=0;
			
			
			BackLight1.gameObject.light.intensity=0f;
			BackLight2.gameObject.light.intensity=0f;
		}
		// This runs after the headlight block, so braking raises the rear lights to 0.7 whether
		// the lights are on or off.
		if (brake>0) {
			BackLight1.gameObject.light.intensity=0.7f;
			BackLight2.gameObject.light.intensity=0.7f;
		}

		// Vites degistirme.
		if (Input.GetKeyDown("r"))
		{
			// Shifting only flips between 1 and -1. Neutral is reached only through pause.
			if (vites==0)  vites=-1;
			else vites*=-1;
		
		}
		if (vites>0) GameObject.Find("ShiftText").gameObject.guiText.text="D";
		else if (vites<0) GameObject.Find("ShiftText").gameObject.guiText.text="R";
		else GameObject.Find("ShiftText").gameObject.guiText.text="N";




		// Smoke scales with speed. At 10 m/s this gives maxEmission 300 and maxSize about 2.7.
		GameObject.Find("Smoke").particleEmitter.maxEmission=rigidbody.velocity.magnitude*30;
		
		GameObject.Find("Smoke").particleEmitter.maxSize=rigidbody.velocity.magnitude/3.75f;


		// Direksiyon.
		steer=donmeAcisi;
		if (steer>steerMax) steer=steerMax;
		if (steer<-steerMax) steer=-steerMax;


		//Dingil hesaplamalari.
		rearWheel1.motorTorque = motorMax * motor*vites;
		rearWheel2.motorTorque = motorMax * motor*vites;

		frontWheel1.motorTorque = motorMax * motor*vites;
		frontWheel2.motorTorque = motorMax * motor*vites;

		// The third rear pair is optional, but rearWheel4 must be set whenever rearWheel3 is.
		if (rearWheel3!=null){
			rearWheel3.motorTorque = motorMax * motor*vites;
			rearWheel4.motorTorque = motorMax * motor*vites;	
		}
		// While the brake lock is on, brakeTorque is not written, so each wheel keeps the last
		// brake torque it had.
		if (!Brake){
			rearWheel1.brakeTorque = brakeMax * brake;
			rearWheel2.brakeTorque = brakeMax * brake;
			
			if (rearWheel3!=null)
			{
				rearWheel3.brakeTorque = brakeMax * brake;
				rearWheel4.brakeTorque = brakeMax * brake;
			}
			
			frontWheel1.brakeTorque = brakeMax * brake;
			frontWheel2.brakeTorque = brakeMax * brake;
		}
		frontWheel1.steerAngle=steer;
		frontWheel2.steerAngle=steer;


		// Dokunmatik aygıt tanımlamaları.
		foreach(Touch touch in Input.touches) {
			
			// Gas applies only while a finger rests still on the button. A moving finger leaves
			// motor at its last value. The cap uses the same 3.2 factor as the speedometer.
			if (touch.phase == TouchPhase.Stationary && gaz.HitTest(touch.position)) {
				if (rigidbody.velocity.magnitude*3.2f<maxSpeed) motor=1;
				else motor=0;
			}
			
			if (touch.phase == TouchPhase.Ended && gaz.HitTest(touch.position)) {
				motor=0;
			}
			
			if (touch.phase == TouchPhase.Stationary && fren.HitTest(touch.position)) {
				brake=1;
			}
			// Brake releases only when the touch ends on the button.
			if (touch.phase == TouchPhase.Ended && fren.HitTest(touch.position)) {
				brake=0;
			}
			if (touch.phase == TouchPhase.Began && Vites.HitTest(touch.position)){
				
				// Motor is dropped on a shift so full torque does not instantly reverse.
				motor=0;
				if (vites==0)  vites=-1;
				else vites*=-1;
			}
			if (touch.phase == TouchPhase.Began && Farlar.HitTest(touch.position)){
				//Gunduz ve Gece ileyen Farlar.
				lights=!lights;
			}
		}

		// Hız göstergesi.
		GameObject.Find("SpeedoMeter").guiText.text=(3.2f*rigidbody.velocity.magnitude).ToString("0");
	}


	// Araba başka bir cisimle çarpıştığında, o cisim ile hasarlanıyor.
	public virtual void OnCollisionEnter(Collision x) {
		if(x.gameObject.tag!="Terrain" && x.gameObject.tag!="Camur") // Arabayı yavaşlatan tagler çarpışılınca hasar alınmıyor (terrain ve camur haricince hasar alırsınız).
		{
			// A moving body's own speed*mass term is also subtracted. A static object instead
			// doubles the car's term.
			if(x.gameObject.rigidbody)
				Damage=Damage-rigidbody.velocity.magnitude*3.2f*rigidbody.mass-x.gameObject.rigidbody.velocity.magnitude*3.2f*x.gameObject.rigidbody.mass;
			else
				Damage-=rigidbody.velocity.magnitude*3.2f*rigidbody.mass*2;
		}
	}

	// Camur izi cizildikten sonra bir sure yeni iz cizilmiyor.
	public virtual IEnumerator cizdim() {
		dirtciz=false;
		yield return new WaitForSeconds(3);
		dirtciz=true;
	}

	// Halen camura değmekte giderken. 
	public virtual void OnCollisionStay(Collision x) {
		
		if(x.gameObject.tag=="Camur" ) {
			//Camur rand posta cizilir.
			if(motor==1){
				// Integer Range gives 0 to 9, so the mark lands between 0 and 0.9 on x and y, with
				// z fixed at -1.
				xc=Random.Range(0,10);
				yc=Random.Range(0,10);
				if(dirtciz) {
					Instantiate(Dirt,new Vector3(xc/10,yc/10,-1),transform.rotation);
					StartCoroutine(cizdim());
				}
			}
			// Child 0 is active only during contact with mud. Any other stay contact turns it off.
			transform.GetChild(0).gameObject.SetActive(true);	
		}else transform.GetChild(0).gameObject.SetActive(false);	
	}

	
}
