/*
 * Drives the level-select screen. Start unlocks each button Lvl2 to Lvl10 whose DataScript flag is
 * 1 by making it clickable and setting its sprite, except that while group is 1 an unlocked Lvl8
 * opens panelunlock instead. UnlockOK clears group in both PlayerPrefs and DataScript, opens a
 * community page, unlocks Lvl8 and hides the panel one second later, and UnlockCancel hides it at
 * once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class LevelManager : MonoBehaviour {

    public GameObject panelunlock;
    /// <summary>
    /// Sprites for the unlocked state of each level button, matched by number.
    /// </summary>
    public Sprite l2,l3,l4,l5,l6,l7,l8,l9,l10;
   
	// Use this for initialization
	void Start () {

        if (DataScript.Lvl2 == 1)
        {

            // GameObject.Find looks up active objects by name, so each button must be named
            // exactly Lvl2, Lvl3 and so on, or this line throws.
            GameObject.Find("Lvl2").GetComponent<Button>().interactable = true;
            GameObject.Find("Lvl2").GetComponent<Image>().sprite = l2;
        }

        if (DataScript.Lvl3 == 1)
        {

            GameObject.Find("Lvl3").GetComponent<Button>().interactable = true;
            GameObject.Find("Lvl3").GetComponent<Image>().sprite = l3;
        }

        if (DataScript.Lvl4 == 1)
        {

            GameObject.Find("Lvl4").GetComponent<Button>().interactable = true;
            GameObject.Find("Lvl4").GetComponent<Image>().sprite = l4;
        }

        if (DataScript.Lvl5 == 1)
        {

            GameObject.Find("Lvl5").GetComponent<Button>().interactable = true;
            GameObject.Find("Lvl5").GetComponent<Image>().sprite = l5;
        }

        if (DataScript.Lvl6 == 1)
        {

            GameObject.Find("Lvl6").GetComponent<Button>().interactable = true;
            GameObject.Find("Lvl6").GetComponent<Image>().sprite = l6;
        }

        if (DataScript.Lvl7 == 1)
        {

            GameObject.Find("Lvl7").GetComponent<Button>().interactable = true;
            GameObject.Find("Lvl7").GetComponent<Image>().sprite = l7;
        }

        // With group 1 the panel replaces the button unlock; the next check covers every other
        // group value, so exactly one of the two runs when Lvl8 is 1.
        if (DataScript.Lvl8 == 1 && DataScript.group == 1 )
        {
            panelunlock.SetActive(true);

            
        }

        if (DataScript.Lvl8 == 1 && DataScript.group != 1)
        {

            GameObject.Find("Lvl8").GetComponent<Button>().interactable = true;
            GameObject.Find("Lvl8").GetComponent<Image>().sprite = l8;
        }

        if (DataScript.Lvl9 == 1)
        {

            GameObject.Find("Lvl9").GetComponent<Button>().interactable = true;
            GameObject.Find("Lvl9").GetComponent<Image>().sprite = l9;
        }

        if (DataScript.Lvl10 == 1)
        {

            GameObject.Find("Lvl10").GetComponent<Button>().interactable = true;
            GameObject.Find("Lvl10").GetComponent<Image>().sprite = l10;
        }



	}
	
    public void LevelNumber(int level){

            // Level 5 loads the scene Game5, so every number passed in needs a matching scene in
            // the build.
            Application.LoadLevel("Game"+ level);
   
    }



    public void UnlockOK()
    {
        // Once group is cleared, further presses do nothing.
        if (DataScript.group == 1)
        {

            // PlayerPrefs keeps the cleared group for later sessions, and the static field updates
            // this one.
            PlayerPrefs.SetInt("group", 0);
            DataScript.group = 0;



           
                // A Russian system language gets one page and every other language the other.
                if (Application.systemLanguage == SystemLanguage.Russian)
                {
                    Application.OpenURL("http://community-ru.example/group");
                }
                else
                {
                    Application.OpenURL("https://community.example/pages/game-page");
                }

            
        

            GameObject.Find("Lvl8").GetComponent<Button>().interactable = true;
            GameObject.Find("Lvl8").GetComponent<Image>().sprite = l8;

            // WaitForSeconds uses scaled time, so the panel stays open while Time.timeScale is 0.
            StartCoroutine(CloseWindow()); 
        
        }



    }


    public void UnlockCancel()
    {


        panelunlock.SetActive(false);

    }

    IEnumerator CloseWindow()
    {

        yield return new WaitForSeconds(1);
        panelunlock.SetActive(false);

    }
}
