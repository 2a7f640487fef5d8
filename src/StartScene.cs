using UnityEngine;

// The menu scene's script. Scene 0 is the menu, so the first level is build index 1.
public class StartScene : MonoBehaviour {
	public static int lno = 1; // Secilen bolum.

	void Start () {
		lno = 1;
		// Ilk bolum hep acik; sonrakileri NextLevelGame aciyor.
		PlayerPrefs.SetInt("level1",1);
	}
}
