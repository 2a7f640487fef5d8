using UnityEngine;

public class Retry : MonoBehaviour {

	public int CurrentKod;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
	// CurrentKod is a build index, and this reloads that scene from scratch.
	Application.LoadLevel(CurrentKod);
	
		}
}
