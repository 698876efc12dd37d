/*
 * Restores saved level-unlock flags into DataScript whenever the Menu scene starts. It maps the
 * Escape key to back navigation: quit from Menu, return to Levels from any game or result scene,
 * and go from Levels to Menu. Play and RateUs are parameterless public methods that switch scenes
 * or open a store page.
 */
using UnityEngine;

public class SystemExit : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // PlayerPrefs.GetInt returns 0 for a missing key, so levels never unlocked read back as 0,
        // the same as locked.
        if(Application.loadedLevelName == "Menu")
        {
            DataScript.group = PlayerPrefs.GetInt("group");
            DataScript.Lvl2 = PlayerPrefs.GetInt("Lvl2");
            DataScript.Lvl3 = PlayerPrefs.GetInt("Lvl3");
            DataScript.Lvl4 = PlayerPrefs.GetInt("Lvl4");
            DataScript.Lvl5 = PlayerPrefs.GetInt("Lvl5");
            DataScript.Lvl6 = PlayerPrefs.GetInt("Lvl6");
            DataScript.Lvl7 = PlayerPrefs.GetInt("Lvl7");
            DataScript.Lvl8 = PlayerPrefs.GetInt("Lvl8");
            DataScript.Lvl9 = PlayerPrefs.GetInt("Lvl9");
            DataScript.Lvl10 = PlayerPrefs.GetInt("Lvl10");
        }
	}
	
	// Update is called once per frame
	void Update () {
        // Escape does nothing in scenes not named in these branches.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (Application.loadedLevelName == "Menu")
            {
                // Application.Quit has no effect in the Unity editor, only in a built player.
                Application.Quit();
            }
            else if (Application.loadedLevelName == "Game1" ||
                Application.loadedLevelName == "Game2" ||
                Application.loadedLevelName == "Game3" ||
                Application.loadedLevelName == "Game4" ||
                Application.loadedLevelName == "Game5" ||
                Application.loadedLevelName == "Game6" ||
                Application.loadedLevelName == "Game7" ||
                Application.loadedLevelName == "Game8" ||
                Application.loadedLevelName == "Game9" ||
                Application.loadedLevelName == "Game10" ||
                Application.loadedLevelName == "GameOver" ||
                Application.loadedLevelName == "Victory")
            {
                Application.LoadLevel("Levels");
            }
            else if (Application.loadedLevelName == "Levels")
            {
                Application.LoadLevel("Menu");
            }
        }
	}

    public void Play()
    {
        Application.LoadLevel("Levels");
    }
    public void RateUs()
    {
        // Passes a market-scheme URI to the platform, which only a device with a store app can
        // open.
        Application.OpenURL("market://details?id=com.CydeRo.HackingGogs");
    }
}
