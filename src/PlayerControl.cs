/*
 * Drives a piece whose direction is an integer code that four public methods set and Update reads
 * every frame. Start decides the starting direction from the loaded scene name, but only applies
 * it after a three-second wait. Touching a collider sends the player to GameOver. Entering a
 * trigger recolours the touched object and stores the next level's unlock flag both in DataScript
 * and in PlayerPrefs, then loads Victory.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Moves the piece along the chosen direction, loads GameOver on any collision and records level progress
/// when a trigger is entered.
/// </summary>
public class PlayerControl : MonoBehaviour
{

    /// <summary>
    /// 0, the default before Start finishes, means standing still; 1 right, 2 left, 3 up, 4 down.
    /// </summary>
    int direction;
    /// <summary>
    /// True only in Game4 and Game8, where the piece starts moving left and marks triggers with
    /// backSprite.
    /// </summary>
    bool back = false;

    public Sprite directSprite;
    public Sprite backSprite;
    

    public void RightDirection()
    {
        direction = 1;
    }

    public void LeftDirection()
    {
        direction = 2;
    }

    public void UpDirection()
    {
        direction = 3;
    }

    public void DownDirection()
    {
        direction = 4;
    }

    /// <summary>
    /// After the three-second wait this always overwrites direction, so a direction method called
    /// during the wait is lost.
    /// </summary>
    IEnumerator Start()
    {
        switch (Application.loadedLevelName)
        {
            case "Game4":
            case "Game8":
                back = true;
                break;
            default:
                break;

        }
        yield return new WaitForSeconds(3);
        if(back)
        {
            direction = 2;
        }
        else
        {
            direction = 1;
        }
        
    }

    void Update()
    {

        // Translate by a unit vector times deltaTime gives one unit per second in the object's
        // local space, whatever the frame rate.
        switch (direction)
        {
            case 1:
                transform.Translate(Vector3.right * Time.deltaTime);
                break;
            case 2:
                transform.Translate(Vector3.left * Time.deltaTime);
                break;
            case 3:
                transform.Translate(Vector3.up * Time.deltaTime);
                break;
            case 4:
                transform.Translate(Vector3.down * Time.deltaTime);
                break;
            default:
                break;


        }
    }

    /// <summary>
    /// Reacts to every collision without checking the other object.
    /// </summary>
    void OnCollisionEnter2D()
    {
        
        Application.LoadLevel("GameOver");
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // The touched object must carry a SpriteRenderer, or the sprite assignment throws before
        // any progress is saved.
        if(back)
        {
            other.gameObject.GetComponent<SpriteRenderer>().sprite = backSprite;
        }
        else
        {
            other.gameObject.GetComponent<SpriteRenderer>().sprite = directSprite;
        }
        
        // Finishing GameN unlocks level N+1. Writing to PlayerPrefs as well lets SystemExit
        // restore the flag on the next Menu visit, while DataScript keeps it for the current run;
        // for example, Game3 sets Lvl4. Game10 matches no branch and unlocks nothing.
        if(Application.loadedLevelName == "Game1")
        {
            DataScript.Lvl2 = 1;
            PlayerPrefs.SetInt("Lvl2", 1);



        }
        else if (Application.loadedLevelName == "Game2")
        {
            DataScript.Lvl3 = 1;
            PlayerPrefs.SetInt("Lvl3", 1);



        }
        else if (Application.loadedLevelName == "Game3")
        {
            DataScript.Lvl4 = 1;
            PlayerPrefs.SetInt("Lvl4", 1);



        }
        else if (Application.loadedLevelName == "Game4")
        {
            DataScript.Lvl5 = 1;
            PlayerPrefs.SetInt("Lvl5", 1);



        }
        else if (Application.loadedLevelName == "Game5")
        {
            DataScript.Lvl6 = 1;
            PlayerPrefs.SetInt("Lvl6", 1);



        }
        else if (Application.loadedLevelName == "Game6")
        {
            DataScript.Lvl7 = 1;
            PlayerPrefs.SetInt("Lvl7", 1);



        }
        else if (Application.loadedLevelName == "Game7")
        {
            // The guard means group is set to 1 only the first time Game7 unlocks Lvl8; later wins
            // change nothing here.
            if (DataScript.Lvl8 != 1)
            {
                DataScript.group = 1;
                PlayerPrefs.SetInt("group", 1);
                DataScript.Lvl8 = 1;
                PlayerPrefs.SetInt("Lvl8", 1);
            }



        }
        else if (Application.loadedLevelName == "Game8")
        {
            
            DataScript.Lvl9 = 1;
            PlayerPrefs.SetInt("Lvl9", 1);
            

        }
        else if (Application.loadedLevelName == "Game9")
        {
            DataScript.Lvl10 = 1;
            PlayerPrefs.SetInt("Lvl10", 1);


        }


        // Runs for every trigger, including in scenes that saved no progress.
        Application.LoadLevel("Victory");
    }



}
