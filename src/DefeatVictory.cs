/*
 * Runs the end-of-level screen: it counts how often the screen opens to show an ad every third
 * time, and its buttons load the menu, reload the last level or advance to the next one.
 */
using UnityEngine;

public class DefeatVictory : MonoBehaviour {

	// Use this for initialization
	void Start () {


        // showadsCount is static, so it survives scene loads: the first and second openings only
        // count, and the third resets it to 0 and shows an ad.
        DataScript.showadsCount = DataScript.showadsCount + 1;
        if (DataScript.showadsCount >= 3)
        {
            DataScript.showadsCount = 0;
            AdsControl.ShowAds();
        }


	}


    public void Menu(){

        Application.LoadLevel("Menu");

    }

    public void Restart()
    {

        Application.LoadLevel(DataScript.currentLevel);

    }

    public void Next()
    {

        // A level name that matches no branch, including null, loads nothing, and Game10 returns
        // to Menu.
        if (DataScript.currentLevel == "Game1")
        {
            Application.LoadLevel("Game2");

        }
		else 
			if (DataScript.currentLevel == "Game2")
		{
			Application.LoadLevel("Game3");	
		}
		else 
			if (DataScript.currentLevel == "Game3")
		{
			Application.LoadLevel("Game4");	
		}
		else 
			if (DataScript.currentLevel == "Game4")
		{
			Application.LoadLevel("Game5");	
		}
		else
			if (DataScript.currentLevel == "Game5")
		{
			Application.LoadLevel("Game6");	
		}
		else
			if (DataScript.currentLevel == "Game6")
		{
			Application.LoadLevel("Game7");	
		}
		else 
			if (DataScript.currentLevel == "Game7")
		{



			// While group is 1, finishing Game7 goes back to the level picker, where LevelManager
			// shows the unlock panel if Lvl8 is set, instead of loading Game8.
			if (DataScript.group == 1) {
				Application.LoadLevel("Levels");
			} else {
				Application.LoadLevel("Game8");
			}
		} 
		else
			if (DataScript.currentLevel == "Game8")
		{
			Application.LoadLevel("Game9");	
		}
		else
			if (DataScript.currentLevel == "Game9")
		{
			Application.LoadLevel("Game10");	
		}
		else
			if (DataScript.currentLevel == "Game10")
		{
			Application.LoadLevel("Menu");	
		}

    }
}
