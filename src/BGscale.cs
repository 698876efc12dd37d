/*
 * Stretches this sprite so it exactly fills the main orthographic camera's view, and gives the
 * object named Maze the same scale.
 */
using UnityEngine;

public class BGscale : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
		if (spriteRenderer == null) {return;}
		this.transform.localScale = new Vector3(1,1,1);
		float width,height;
		width = spriteRenderer.sprite.bounds.size.x;
		height = spriteRenderer.sprite.bounds.size.y;
		float worldScreenHeight = Camera.main.orthographicSize * 2;
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		// Example: orthographicSize 5 on a 1920x1080 screen gives a 17.78 by 10 view, so a 4 by 2
		// sprite gets scale (4.44, 5).
		transform.localScale = GameObject.Find("Maze").transform.localScale = new Vector3( worldScreenWidth/width, worldScreenHeight/height) ;
	}
}
