/*
 * Places the start and finish markers 1.3 world units inside the left and right screen edges,
 * keeping their y, and moves the player onto the start marker at z 1. Game4 and Game8 mirror this,
 * with start on the right and finish on the left.
 */
using UnityEngine;

public class ElementsPosition : MonoBehaviour {

	private Vector3 screenPositionLeft = new Vector3(0, 0, 0);
	private Vector3 screenPositionRight = new Vector3(0, 0, 0);


	// Use this for initialization
	void Start () {

		screenPositionRight.x = Screen.width;


		if (Application.loadedLevelName == "Game4" || Application.loadedLevelName == "Game8") {
			if (gameObject.tag == "start") {

			
				transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (screenPositionRight).x - 1.3f, transform.position.y);
				// The player is moved after the marker, so it takes the marker's new x; the object
				// must be named exactly player and be active, or Find returns null.
				GameObject.Find ("player").transform.position = new Vector3 (transform.position.x, transform.position.y, 1);	

			} else {
				if (gameObject.tag == "finish") {

					transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (screenPositionLeft).x + 1.3f, transform.position.y);	

				}
			}
			

		} else {

			if (gameObject.tag == "start") {
				transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (screenPositionLeft).x + 1.3f, transform.position.y);	
				GameObject.Find("player").transform.position = new Vector3 (transform.position.x, transform.position.y, 1);	
			} else
			if (gameObject.tag == "finish") {
				transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (screenPositionRight).x - 1.3f, transform.position.y);				
			}
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
