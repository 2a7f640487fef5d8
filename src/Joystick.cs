using UnityEngine;

/// <summary>
/// On-screen touch stick drawn with OnGUI. GUI rects start top-left while touch positions start
/// bottom-left, so touch y is flipped as Screen.height - y.
/// </summary>
public class Joystick : MonoBehaviour {
	public Texture2D joystickTexture; //joystickeki fiziksel g√∂r√ºnte
	
	public int id = 0; //0 sol joystick 1 sa√≤√©y joystick
	
	public int joystickEbat = 128; //k√É¬ºrenin ebatlar√≤√©. rakam olarak belirtiliyor
	public int hareketAlaniYaricap = 128; // hareket alan√≤√© ya√≤√®lmas√≤
	
	private int joystickEbatUsage; //update fonksiyonu √É¬ºzerinden gerekli i√≤ lemler yapild√≤√© i√≤ in a√≤Ä√≤dan ki sorun olmas√≤n diye updatei fonksiyonu √É¬ºzerinden √É¬ßaÀònm√≤√©yorum
	private int hareketAlaniYaricapUsage; //aynen √É¬∂stteki gibi, sadece start i√≤ erisindekinin kopyas√≤
	
	public float joystickEbatYuzde = 15; //kulland√≤√©mda daha kullanƒ±˛ü l√≤√òkl√≤
	public float hareketAlaniYaricapYuzde = 15; //aynen √É¬ºstteki gibi
	
	public HareketModu hareketEkseni; //Hareket modu ekran√≤√©nda eklememiz iÀùin (sadece x,sadece y, xile y seÀùeneklerini d√≤Àùar√≤√©da bulacƒ±˛üas√≤√©n)
	public ReferansNoktasi referansNoktasi; //referans noktasƒ±
	
	public bool yuzdeSistemiKullanEbat = false; //ekran boyutlar√≤√©na g√É¬∂re mi ebat verelim?
	public bool yuzdeEbatYatayMi = false; //yatay linik baz alacak bu ebat
	public bool yuzdeSistemiKullanUzaklik = true;
	
	public bool dinamikKonumlandir = false; // EVET ise ekran√≤√© tamamen dokundu√≤÷ôunda olu√í¬üs√≤√òn jpystick HAYIR  ise panelde sabit farkl√≤√© yerlerde  olu√í¬üs√≤√òn
	
	
	public int yatayBoslukPixel = 128;
	public int dikeyBoslukPixel = 128;    
	
	
	public float yatayBoslukYuzde = 15;
	public float dikeyBoslukYuzde = 15;
	


	public Rect joystickRect; //joystickin kendisinin olu√í¬üt√≤√òrulaca√í¬ür√≤√© Rect
	private Rect joystickGorunumRect; // joystickin g√É¬∂r√É¬ºnt√É¬ºs√É¬º Rect

	/// <summary>
	/// Static, so every Joystick instance shares it. Each axis stays within -1..1 and is zero when
	/// no finger holds the stick.
	/// </summary>
	[System.NonSerialized]
	[HideInInspector]
	public static Vector2 sonuc = Vector2.zero; // joystickten hareket eden tarafa g√É¬∂sterilcek k√É¬ºrenin sonucu. BUNU KULLANARAK KODLAMA YAPILACAK!

	private Vector2 merkezNoktasi; // joystikin merkezi.

	private float gorunurluk = 1;

	private int parmakId = -1; //basƒ±lan parmaƒüƒ±n ID andƒ†rafƒ±

	void Start () {
		if (dinamikKonumlandir == false){ //Dinamik konum HAYIR ise a≈üaƒüƒ±dakiler √ßalƒ±Àùacaktƒ±r!
		
			int joystickEbatInt = 0;
			int hareketAlaniYaricapInt = 0;
			if (yuzdeSistemiKullanEbat == true){ //y√É¬ºzde sistemini kullanmak gerekirse
				if (yuzdeEbatYatayMi == true){ //yatay modda y√É¬ºzde se√É¬ßeneÀùi true ise √É¬ß√É¬∂zel olan kod √É¬ßalƒ±Àùacaktƒ±r!
					// Example: Screen.width 1280 at 15 percent gives 192 pixels, truncated by the
					// int cast.
					joystickEbatInt = (int)(Screen.width * joystickEbatYuzde / 100); //joystick ebatƒ± yatay moda g√É¬∂re hesaplanƒ±yor
					hareketAlaniYaricapInt = (int)(Screen.width * hareketAlaniYaricapYuzde / 100); // hareket alanƒ± yatay moda g√É¬∂re
				}
				else{//eƒüer dikey olacaksa burasƒ± √ßalƒ±Àüacaktƒ±r panelde sadece kenar farkƒ±nƒ± belirtiliyor
					joystickEbatInt = (int)(Screen.height * joystickEbatYuzde / 100); // joystick ebatƒ± dikey moda g√É¬∂re hesaplanƒ±yor
					hareketAlaniYaricapInt = (int)(Screen.height * hareketAlaniYaricapYuzde / 100); // hareket alanƒ± dikey moda g√É¬∂re
				}
			}
			else{ //mutlak sayƒ±lar kullanmak i√c ise => Ayarlamak i√ß√ºnde sadece
				joystickEbatInt = joystickEbat;
				hareketAlaniYaricapInt = hareketAlaniYaricap;
			}
			
			int yatayBoslukInt = 0; //Dƒ±≈üaya kar≈üƒ± olan uzaklƒ±ƒüƒ± yatay ebatƒ± hesaplayalƒ±m
			int dikeyBoslukInt = 0; //Dƒ±≈üaya kar≈üƒ± olan DIKEY uzaklƒ±ƒüƒ± yatay ebatƒ± hesaplayalƒ±m
			if (yuzdeSistemiKullanUzaklik == true){
				yatayBoslukInt = (int)(Screen.width * yatayBoslukYuzde / 100);//ekran boyutlarƒ±na g√É¬∂re hesapla
				dikeyBoslukInt = (int)(Screen.height * dikeyBoslukYuzde / 100);
			}
			else{
				yatayBoslukInt = yatayBoslukPixel;
				dikeyBoslukInt = dikeyBoslukPixel;
			}
			
			if (referansNoktasi == ReferansNoktasi.SolAlt){
				// Example for bottom-left: height 720, margin 108 and size 108 give y = 504.
				joystickRect = new Rect(yatayBoslukInt,Screen.height - dikeyBoslukInt - joystickEbatInt,joystickEbatInt,joystickEbatInt);//Sol alt referans noktasƒ±nda panelde hesaplama			
			}
			else if (referansNoktasi == ReferansNoktasi.SolUst){
				joystickRect = new Rect(yatayBoslukInt,dikeyBoslukInt,joystickEbatInt,joystickEbatInt);//Sol ust referans noktasƒ±nda panelde hesaplama			
			}
			else if (referansNoktasi == ReferansNoktasi.SagAlt){
				joystickRect = new Rect(Screen.width - yatayBoslukInt - joystickEbatInt,Screen.height - dikeyBoslukInt - joystickEbatInt,joystickEbatInt,joystickEbatInt);///Sag alt referans noktasƒ±nda panelde hesaplama				
			}
			else{
				joystickRect = new Rect(Screen.width - yatayBoslukInt - joystickEbatInt,dikeyBoslukInt,joystickEbatInt,joystickEbatInt);///Sag ust referans noktasƒ±nda panelde hesaplama				
			}
						
			joystickGorunumRect = joystickRect;
			
			// Integer halving: a size of 127 puts the centre 63 pixels in.
			merkezNoktasi = new Vector2(joystickRect.x + joystickEbatInt / 2,joystickRect.y + joystickEbatInt / 2); 
			
			joystickEbatUsage = joystickEbatInt; 
			hareketAlaniYaricapUsage = hareketAlaniYaricapInt;
		}
		else{ //DffÀúNAMƒ∞K Konumunda alttakiler √figalƒ±Àùacaktƒ±r
			joystickEbatUsage = joystickEbat;
			hareketAlaniYaricapUsage = hareketAlaniYaricap;
			// Zero alpha and an empty rect keep the stick invisible until a touch places it.
			gorunurluk = 0; 
			joystickGorunumRect = new Rect(0,0,0,0); // joystike dokununca g??sterilsin
		}
	}
	
	// Update is called once per frame
	void Update () {
		bool joystickDokundumu = false;
		foreach (Touch dokundu in Input.touches){
			// Only a touch in its Began phase can claim the stick, so a finger sliding in from
			// elsewhere is ignored.
			if (parmakId == -1){
				if (dokundu.phase == TouchPhase.Began){
					if (dinamikKonumlandir){ 
						if (JoystickOlusturulsunMu(new Vector2(dokundu.position.x, Screen.height - dokundu.position.y))){
							parmakId = dokundu.fingerId; //parmak id alalƒ±m
						
							joystickDokundumu = true;
							//??joystick ebat miktar √£¬ºzre dokundu yerin ani paneligini olu??ursun
							joystickRect = new Rect(dokundu.position.x - (joystickEbatUsage / 2),(Screen.height - dokundu.position.y) - (joystickEbatUsage / 2), joystickEbatUsage, joystickEbatUsage);
							joystickGorunumRect = joystickRect;
							merkezNoktasi = new Vector2(dokundu.position.x, joystickRect.y + (joystickEbatUsage / 2));
						}
					}
					else{
						if (joystickRect.Contains(new Vector2(dokundu.position.x, Screen.height - dokundu.position.y))){ //burasƒ± none dinamik konum olduƒüunun g√∂sterileceƒüi yer
							parmakId = dokundu.fingerId;
							// The knob moves at once, without waiting for a Moved phase.
							JoystickKimildat(dokundu.position);
							joystickDokundumu = true;
						}
					}
				}
			}
			else{
				// A stationary owned finger keeps the claim and leaves sonuc at its last value.
				if (parmakId == dokundu.fingerId){
					joystickDokundumu = true;
					if (dokundu.phase == TouchPhase.Moved){
						JoystickKimildat(dokundu.position);
					}
				}
			}
		}
		
		// Reached once the owning finger is absent from Input.touches. The frame a touch ends
		// still counts as held.
		if (joystickDokundumu == false){
			if (parmakId != -1) sonuc = Vector2.zero; // only the stick that was held clears the shared result
			parmakId = -1;
			
			joystickGorunumRect = joystickRect;
			if (dinamikKonumlandir){
				// At a rate of 5 per second, a full fade in or out takes 0.2 seconds.
				gorunurluk -= Time.deltaTime * 5;
				if (gorunurluk < 0)
					gorunurluk = 0;
			}
		}
		else{
			if (dinamikKonumlandir){
				gorunurluk += Time.deltaTime * 5;
				if (gorunurluk > 1)
					gorunurluk = 1;
			}
		}
	}
	

	/// <summary>
	/// Takes a raw touch position. In SadeceX, y is set to the centre, which is already in GUI
	/// space, so it is not flipped.
	/// </summary>
	public void JoystickKimildat(Vector2 pozisyon){ //√≤≈∏leme karar vereceƒüimiz fonksiyon
		if (hareketEkseni == HareketModu.SadeceX){ //EKSenine g√∂re dokunurken hesaplama Y ye basarsak x= merkez noktasƒ± olucak bu sayede hareket etmeyecek x eksenini esaslƒ±yoruz alttakide onun ekseni 
			pozisyon.y = merkezNoktasi.y;
		}
		else
			pozisyon.y = Screen.height - pozisyon.y;

		if (hareketEkseni == HareketModu.SadeceY){
			pozisyon.x = merkezNoktasi.x;
		}

		// Clamp to the movement radius. Example: centre (200,600), radius 128 and a touch at
		// (400,600) land at (328,600), giving sonuc (1,0).
		if (Vector2.Distance(pozisyon,merkezNoktasi) > hareketAlaniYaricapUsage){
			Vector2 pozisyonFark = (pozisyon - merkezNoktasi).normalized;
			pozisyon = merkezNoktasi + pozisyonFark * hareketAlaniYaricapUsage;
		}
		
		joystickGorunumRect.x = pozisyon.x - (joystickEbatUsage / 2);
		joystickGorunumRect.y = pozisyon.y - (joystickEbatUsage / 2);
		
		// y is negated so dragging up on screen gives a positive value.
		sonuc = new Vector2((pozisyon.x - merkezNoktasi.x) / hareketAlaniYaricapUsage, - ((pozisyon.y - merkezNoktasi.y) / hareketAlaniYaricapUsage));
	}

	/// <summary>
	/// id 0 accepts only the left half and id 1 only the right. The exact midpoint and any other id
	/// are refused.
	/// </summary>
	public bool JoystickOlusturulsunMu(Vector2 pozisyon){ // ID de x ler sadk√ß√ü farklƒ± yerl eri belirliyon
		if (id == 0){
			if (pozisyon.x >= Screen.width / 2){ //orta nokdan b√ºy√ºk olsa discard et jypatick olu≈ütururken
				return false;
			}
			return true;
		}
		else if (id == 1){
			if (pozisyon.x <= Screen.width / 2){ 
				return false;
			}
			return true;
		}
		return false;
	}

	void OnGUI () {
		var tempColor = GUI.color;
		tempColor.a = gorunurluk;
		GUI.color = tempColor;

		GUI.DrawTexture(joystickGorunumRect,joystickTexture);

		

		tempColor.a = 1;
		GUI.color = tempColor;
	}
    }


public enum HareketModu { SadeceX, SadeceY, XileY }
public enum ReferansNoktasi { SolAlt, SolUst, SagAlt, SagUst }
