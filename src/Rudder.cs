/*
 * Runs an on-screen touch stick drawn with immediate-mode GUI. Start fixes its rectangle and
 * centre from pixel or percent settings, or, in dynamic mode, hides it until a touch places it.
 * Update lets one finger, tracked by fingerId, own the stick. JoystickKimildat clamps that finger
 * to the movement radius and writes the normalised offset into the static sonuc, which every
 * Rudder instance shares. OnGUI draws the knob at the alpha that Update fades.
 */
using UnityEngine;

public class Rudder : MonoBehaviour {
	public Texture2D joystickTexture;
	
	public int id = 0; //0 sol joystick 1 sag joystick
	
	public int joystickEbat = 128;
	public int hareketAlaniYaricap = 128;
	
	private int joystickEbatUsage;
	private int hareketAlaniYaricapUsage;
	
	public float joystickEbatYuzde = 15;
	public float hareketAlaniYaricapYuzde = 15;
	
	public HareketModum hareketEkseni;
	public ReferansNoktasim referansNoktasi;
	
	public bool yuzdeSistemiKullanEbat = true;
	public bool yuzdeEbatYatayMi = false;
	public bool yuzdeSistemiKullanUzaklik = true;
	
	public bool dinamikKonumlandir = false;
	
	
	public int yatayBoslukPixel = 128;
	public int dikeyBoslukPixel = 128;    
	
	
	public float yatayBoslukYuzde = 15;
	public float dikeyBoslukYuzde = 15;
	


	public Rect joystickRect;
	private Rect joystickGorunumRect;

	/// <summary>
	/// Each component stays within -1..1 because the offset is clamped to the radius. A second
	/// instance writing here overwrites the first.
	/// </summary>
	[System.NonSerialized]
	[HideInInspector]
	public static Vector2 sonuc = Vector2.zero;

	/// <summary>
	/// Kept in GUI coordinates (origin top-left, y down), which is why touch y is flipped
	/// everywhere.
	/// </summary>
	private Vector2 merkezNoktasi;

	private float gorunurluk = 1;

	private int parmakId = -1;

	void Start () {
		if (dinamikKonumlandir == false){
		
			int joystickEbatInt = 0;
			int hareketAlaniYaricapInt = 0;
			if (yuzdeSistemiKullanEbat == true){
				if (yuzdeEbatYatayMi == true){
					// For example, a width of 1280 at 15 percent gives 192 pixels; the cast
					// truncates any fraction.
					joystickEbatInt = (int)(Screen.width * joystickEbatYuzde / 100);
					hareketAlaniYaricapInt = (int)(Screen.width * hareketAlaniYaricapYuzde / 100);
				}
				else{
					joystickEbatInt = (int)(Screen.height * joystickEbatYuzde / 100);
					hareketAlaniYaricapInt = (int)(Screen.height * hareketAlaniYaricapYuzde / 100);
				}
			}
			else{
				joystickEbatInt = joystickEbat;
				hareketAlaniYaricapInt = hareketAlaniYaricap;
			}
			
			int yatayBoslukInt = 0;
			int dikeyBoslukInt = 0;
			if (yuzdeSistemiKullanUzaklik == true){
				yatayBoslukInt = (int)(Screen.width * yatayBoslukYuzde / 100);
				dikeyBoslukInt = (int)(Screen.height * dikeyBoslukYuzde / 100);
			}
			else{
				yatayBoslukInt = yatayBoslukPixel;
				dikeyBoslukInt = dikeyBoslukPixel;
			}
			
			if (referansNoktasi == ReferansNoktasim.SolAlt){
				// With a height of 720, a margin of 108 and a size of 108, the top edge is
				// 720-108-108 = 504.
				joystickRect = new Rect(yatayBoslukInt,Screen.height - dikeyBoslukInt - joystickEbatInt,joystickEbatInt,joystickEbatInt);
			}
			else if (referansNoktasi == ReferansNoktasim.SolUst){
				joystickRect = new Rect(yatayBoslukInt,dikeyBoslukInt,joystickEbatInt,joystickEbatInt);
			}
			else if (referansNoktasi == ReferansNoktasim.SagAlt){
				joystickRect = new Rect(Screen.width - yatayBoslukInt - joystickEbatInt,Screen.height - dikeyBoslukInt - joystickEbatInt,joystickEbatInt,joystickEbatInt);
			}
			else{
				joystickRect = new Rect(Screen.width - yatayBoslukInt - joystickEbatInt,dikeyBoslukInt,joystickEbatInt,joystickEbatInt);
			}
						
			joystickGorunumRect = joystickRect;
			
			// Integer halving drops half a pixel for odd sizes: 109/2 gives 54.
			merkezNoktasi = new Vector2(joystickRect.x + joystickEbatInt / 2,joystickRect.y + joystickEbatInt / 2); 
			
			joystickEbatUsage = joystickEbatInt; 
			hareketAlaniYaricapUsage = hareketAlaniYaricapInt;
		}
		else{
			// Dynamic mode uses only the pixel settings; the percent fields are ignored.
			joystickEbatUsage = joystickEbat;
			hareketAlaniYaricapUsage = hareketAlaniYaricap;
			gorunurluk = 0; 
			// A zero-size rectangle draws nothing until a touch places the stick.
			joystickGorunumRect = new Rect(0,0,0,0);
		}
	}
	
	void Update () {
		bool joystickDokundumu = false;
		foreach (Touch dokundu in Input.touches){
			if (parmakId == -1){
				if (dokundu.phase == TouchPhase.Began){
					if (dinamikKonumlandir){ 
						// A touch claims the stick only on the screen half allowed by id.
						if (JoystickOlusturulsunMu(new Vector2(dokundu.position.x, Screen.height - dokundu.position.y))){
							parmakId = dokundu.fingerId;
						
							joystickDokundumu = true;
							joystickRect = new Rect(dokundu.position.x - (joystickEbatUsage / 2),(Screen.height - dokundu.position.y) - (joystickEbatUsage / 2), joystickEbatUsage, joystickEbatUsage);
							joystickGorunumRect = joystickRect;
							// sonuc is not set here, so it keeps its last value until the finger
							// first moves.
							merkezNoktasi = new Vector2(dokundu.position.x, joystickRect.y + (joystickEbatUsage / 2));
						}
					}
					else{
						if (joystickRect.Contains(new Vector2(dokundu.position.x, Screen.height - dokundu.position.y))){
							parmakId = dokundu.fingerId;
							// In fixed mode the first touch sets sonuc at once.
							JoystickKimildat(dokundu.position);
							joystickDokundumu = true;
						}
					}
				}
			}
			else{
				// A stationary owning finger keeps ownership without changing sonuc.
				if (parmakId == dokundu.fingerId){
					joystickDokundumu = true;
					if (dokundu.phase == TouchPhase.Moved){
						JoystickKimildat(dokundu.position);
					}
				}
			}
		}
		
		// The stick is released once its owning finger stops appearing among the touches.
		if (joystickDokundumu == false){
			if (parmakId != -1) sonuc = Vector2.zero; // only the stick that was held clears the shared result
			parmakId = -1;
			
			joystickGorunumRect = joystickRect;
			if (dinamikKonumlandir){
				// At a rate of 5 per second, fading from 1 to 0 takes 0.2 s.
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
	/// Expects a screen position with y up. Both axes are converted to GUI space before clamping.
	/// </summary>
	public void JoystickKimildat(Vector2 pozisyon){
		if (hareketEkseni == HareketModum.SadeceX){
			// The centre is already in GUI space, so no flip is needed.
			pozisyon.y = merkezNoktasi.y;
		}
		else
			pozisyon.y = Screen.height - pozisyon.y;

		if (hareketEkseni == HareketModum.SadeceY){
			pozisyon.x = merkezNoktasi.x;
		}

		// With a radius of 100, a centre of (200,500) and a position of (350,500), the distance is
		// 150, so the position moves to (300,500) and sonuc becomes (1,0).
		if (Vector2.Distance(pozisyon,merkezNoktasi) > hareketAlaniYaricapUsage){
			Vector2 pozisyonFark = (pozisyon - merkezNoktasi).normalized;
			pozisyon = merkezNoktasi + pozisyonFark * hareketAlaniYaricapUsage;
		}
		
		joystickGorunumRect.x = pozisyon.x - (joystickEbatUsage / 2);
		joystickGorunumRect.y = pozisyon.y - (joystickEbatUsage / 2);
		
		// y is negated so that dragging upward gives a positive value.
		sonuc = new Vector2((pozisyon.x - merkezNoktasi.x) / hareketAlaniYaricapUsage, - ((pozisyon.y - merkezNoktasi.y) / hareketAlaniYaricapUsage));
	}

	/// <summary>
	/// A touch exactly on the midline is rejected for both ids, and ids other than 0 or 1 never
	/// create a stick.
	/// </summary>
	public bool JoystickOlusturulsunMu(Vector2 pozisyon){
		if (id == 0){
			if (pozisyon.x >= Screen.width / 2){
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

		// Alpha goes back to 1 so later GUI draws are opaque.
		tempColor.a = 1;
		GUI.color = tempColor;
	}
}


/// <summary>
/// XileY takes the default path, leaving both axes free.
/// </summary>
public enum HareketModum { SadeceX, SadeceY, XileY }
public enum ReferansNoktasim { SolAlt, SolUst, SagAlt, SagUst }
