/*
 * Draws an on-screen steering wheel and turns touch drags on it into a clamped tilt angle, passing
 * a scaled copy of that tilt to MotorScript each frame. Start lays out the wheel, Update either
 * follows the finger that grabbed it or eases the tilt back to zero, and OnGUI draws the wheel
 * texture rotated by the current tilt.
 */
using UnityEngine;

[System.Serializable]
public class Direksiy : MonoBehaviour {
	public float maksimumDonusAcisi;
	public float direksiyonEbat;
	private float direksiyonEgim;
	private bool direksiyonTutuluyor;
	private Rect direksiyonKonum;
	private Vector2 direksiyonMerkez;
	private float direksiyonEskiEgim;
	public Vector2 deltaPivot;
	public float direksiyonDuzelmeHizi;
	private int parmakId ;
	public Texture2D direksiyonTexture;
	
	// Use this for initialization
	public Direksiy () {
		maksimumDonusAcisi = 60.0f;
		deltaPivot = Vector2.zero;
		direksiyonDuzelmeHizi = 200.0f;
		parmakId = -1;
	}
	public virtual void Start () {
		// The wheel is a square whose side is 40% of the screen height, placed in the bottom-left
		// corner in GUI coordinates, where y grows downward.
		direksiyonEbat = Screen.height * 0.4f;
		direksiyonTutuluyor = false;
		direksiyonKonum = new Rect(0,Screen.height - direksiyonEbat,direksiyonEbat,direksiyonEbat);
		// The centre is stored in screen coordinates, where y grows upward, so it can be compared
		// directly with touch positions.
		direksiyonMerkez = new Vector2(direksiyonKonum.x+0.5f*direksiyonKonum.width,Screen.height - direksiyonKonum.y - 0.5f*direksiyonKonum.height);
		direksiyonEgim = 0;
	}
	
	public virtual float EgimiAl () {
		return direksiyonEgim;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Runs before this frame's tilt update, so the motor receives last frame's tilt; for
		// example, a tilt of 60 gives -7.5.
		MotorScript.donmeAcisi = -direksiyonEgim/8;

		if (direksiyonTutuluyor) {
			var parmakKonum = Vector2.zero;
			foreach (Touch touch in Input.touches) { if (touch.fingerId == parmakId) { parmakKonum = touch.position;
			 if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) { direksiyonTutuluyor = false;
			}} }
			// Vector2.Angle has no sign and returns 0 to 180, so the side of the finger relative
			// to the centre sets the direction below.
			var parmakAci = Vector2.Angle(Vector2.up,parmakKonum - direksiyonMerkez);
			// Touches within 20 pixels of the centre are ignored, since the angle changes sharply
			// there.
			if (Vector2.Distance(parmakKonum,direksiyonMerkez) > 20) { if (parmakKonum.x > direksiyonMerkez.x) { direksiyonEgim = direksiyonEgim - (parmakAci - direksiyonEskiEgim);
			} else { direksiyonEgim = direksiyonEgim + (parmakAci - direksiyonEskiEgim);
			}}
			if (direksiyonEgim > maksimumDonusAcisi) { direksiyonEgim = maksimumDonusAcisi;
			} else { if (direksiyonEgim < -maksimumDonusAcisi) { direksiyonEgim = -maksimumDonusAcisi;
			}}
			direksiyonEskiEgim = parmakAci;
		}else {
			// Touch y is flipped into GUI coordinates before the check, because the wheel
			// rectangle is stored in GUI coordinates.
			foreach (Touch touch in Input.touches) { if (touch.phase == TouchPhase.Began) { if (direksiyonKonum.Contains(new Vector2(touch.position.x,Screen.height-touch.position.y))) { direksiyonTutuluyor = true;
				direksiyonEskiEgim = Vector2.Angle(Vector2.up,touch.position - direksiyonMerkez);
				parmakId = touch.fingerId;
			}} }
			if (!Mathf.Approximately(0,direksiyonEgim)) { var dusurmeHizi = direksiyonDuzelmeHizi * Time.deltaTime;
				// At a speed of 200 and a 0.02 s frame, the tilt moves 4 degrees toward zero; if
				// less than one step remains, it snaps straight to zero.
				if (Mathf.Abs(dusurmeHizi) > Mathf.Abs(direksiyonEgim)) { direksiyonEgim = 0;
				} else { if (direksiyonEgim > 0) { direksiyonEgim = direksiyonEgim - dusurmeHizi;
				} else { direksiyonEgim = direksiyonEgim + dusurmeHizi;
				}}
			}
		}
	}
	
	public virtual void OnGUI () {
		var eskiMat = GUI.matrix;
		// Rotates the GUI matrix about the wheel centre plus deltaPivot; the matrix is restored
		// after drawing so GUI drawn later is not rotated.
		GUIUtility.RotateAroundPivot(-direksiyonEgim, direksiyonKonum.center + deltaPivot);
		GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
		GUI.matrix = eskiMat;
	}
	public virtual void Main() {}
}
