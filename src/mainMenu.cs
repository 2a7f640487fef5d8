using UnityEngine;

[System.Serializable]
public class mainMenu : MonoBehaviour {

	/// <summary>
	/// OnMouseDown fires only if this object has a collider. It reloads scene index 0.
	/// </summary>
	public virtual void OnMouseDown () {
		// Index 0 olan sahneyi başlatıyor.
		Application.LoadLevel(0);
	}
}
