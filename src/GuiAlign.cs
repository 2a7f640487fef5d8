/*
 * Sets this object's vertical scale from its horizontal scale and the screen aspect ratio at
 * start, so its height-to-width ratio on screen stays DYOran, and can mirror it vertically.
 */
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
		Vector3 olcek = transform.localScale;
		// For a 1920x1080 screen with x scale 0.1 and DYOran 1, y becomes 0.1 × 1920/1080 ≈ 0.178.
		olcek.y = DYOran * olcek.x * w / h;
		transform.localScale = olcek;
		if (reverse) {
			Vector3 tersOlcek = transform.localScale;
			// Negating y flips the object upside down.
			tersOlcek.y *= -1;
			transform.localScale = tersOlcek;
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {

	}
	public virtual void Main() {}
}
