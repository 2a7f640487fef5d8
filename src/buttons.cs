using UnityEngine;

[System.Serializable]
public class buttons : MonoBehaviour {


	public virtual void Update () {

		// Child 2 is shown only while Destination.reach is true, and this is checked on every
		// frame.
		if (Destination.reach)// Yönerge ve firsat ikonları görünürlüğünü güncelliyor (Destination oluşturduğunuz skript adıdır).
			transform.GetChild(2).gameObject.SetActive(true);
		else
			transform.GetChild(2).gameObject.SetActive(false);
	}
}
