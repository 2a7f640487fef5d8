using UnityEngine;

public class Start : MonoBehaviour {
	
	// Update is called once per frame

	void OnMouseDown(){
	// Loads only unlocked levels. For example, lno 2 needs the key "level2", otherwise nothing
	// happens.
	if(PlayerPrefs.HasKey("level" + StartScene.lno.ToString()))
	{
	Application.LoadLevel(StartScene.lno);

	
	}
	}
}
