/*
 * Static values shared across scene loads: the last game level name, the group flag, per-level
 * unlock flags where 1 means unlocked, and ad counters.
 */
using UnityEngine;

public class DataScript : MonoBehaviour {

	public static string currentLevel = null;
	public static int group;

    public static int Lvl2;
    public static int Lvl3;
    public static int Lvl4;
    public static int Lvl5;
    public static int Lvl6;
    public static int Lvl7;
    public static int Lvl8;
    public static int Lvl9;
    public static int Lvl10;


    public static bool firtTimeAds = false;
    public static int showadsCount;


}
