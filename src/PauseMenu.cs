using UnityEngine;

public class PauseMenu : MonoBehaviour {
	public static bool Pause;
	// Use this for initialization
	void Start () {

		Pause = false;

	
	}
	
	// Update is called once per frame
	void Update () {
		// Applied every frame from the static flag. Update still runs at timeScale zero, so
		// unpausing works.
		if(Pause)
		{
		
		transform.GetChild(0).gameObject.SetActive(true);
		Time.timeScale = 0;
		}
		else
		{
		transform.GetChild(0).gameObject.SetActive(false);
		Time.timeScale = 1;
		}
	}
	
	void OnMouseDown(){ 
		Pause = !Pause;
	}
}
