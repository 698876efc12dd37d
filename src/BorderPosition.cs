/*
 * In Start, moves a border object, chosen by its exact name, to a screen corner converted to world
 * space; any other name leaves the object where it is.
 */
using UnityEngine;

public class BorderPosition : MonoBehaviour {
	private Vector3 screenPositionLeft = new Vector3(0, 0, 0);
	private Vector3 screenPositionRight = new Vector3(0, 0, 0);
	private Vector3 screenPositionBottom = new Vector3(0, 0, 0);
	private Vector3 screenPositionTop = new Vector3(0, 0, 0);



	void Start(){
		// Only x or y is set, so the right border sits at screen point (width, 0) and the top
		// border at (0, height), while left and bottom share (0, 0).
		screenPositionRight.x = Screen.width;
		screenPositionTop.y = Screen.height;


		if (name == "LeftBorder") {
			transform.position = Camera.main.ScreenToWorldPoint (screenPositionLeft);	
		} else
		if (name == "RightBorder") {
			transform.position = Camera.main.ScreenToWorldPoint (screenPositionRight);	
		} else 
		if (name == "BottomBorder") {
			transform.position = Camera.main.ScreenToWorldPoint (screenPositionBottom);	
		} else
		if (name == "TopBorder") {
			transform.position = Camera.main.ScreenToWorldPoint (screenPositionTop);			
		}
	}
}
