using UnityEngine;

public  class GameMngr : MonoBehaviour {

   
	void Start () {

		// Result screens read this name to restart the level and pick the next one.
		DataScript.currentLevel = Application.loadedLevelName;
		

	}    


	// Update is called once per frame
	void Update () {
	
	}
}
