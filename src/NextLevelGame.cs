/*
 * On click, stores a PlayerPrefs flag for this level number, then loads that scene.
 */
using UnityEngine;

public class NextLevelGame : MonoBehaviour {
	public int level = 0;
	
	void OnMouseDown(){
	PlayerPrefs.SetInt("level" + level.ToString(),1);
	Application.LoadLevel(level);
	
		
	} 
}
