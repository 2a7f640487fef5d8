/*
 * Clicking this object's collider raises the shared StartScene.lno by one.
 */
using UnityEngine;

public class Next : MonoBehaviour {


	void OnMouseDown(){
	StartScene.lno = StartScene.lno + 1;
		
		}
}
