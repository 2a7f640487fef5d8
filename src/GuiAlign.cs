using UnityEngine;

[System.Serializable]
public class GuiAlign : MonoBehaviour {
	private float h;
	private float w;
	public float DYOran;
	public bool reverse;
	
	// Use this for initialization
	public virtual void Start () {
		w = Screen.width;
		h = Screen.height;
		// Y scale follows screen aspect. With DYOran 1, x scale 0.1 and 1920x1080, y becomes about
		// 0.178.
		var sonuc = DYOran * transform.localScale.x * w / h;
		Vector3 olcek = transform.localScale;
		olcek.y = sonuc;
		transform.localScale = olcek;
		// reverse mirrors vertically by negating y.
		if (reverse) {
			var birSonuc = transform.localScale.y * -1;
			Vector3 tersOlcek = transform.localScale;
			tersOlcek.y = birSonuc;
			transform.localScale = tersOlcek;
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {

	}
	public virtual void Main() {}
}
