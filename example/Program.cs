using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for one pass through the game: builds each scene's objects, delivers
/// the engine's messages and presses the buttons, printing what the scripts did.
/// </summary>
public class Program
{
	static void Main()
	{
		Application.LoadLevel("Menu");
		GameObject menu = new GameObject("SystemExit");
		SystemExit systemExit = menu.AddComponent<SystemExit>();
		menu.SendMessage("Start");
		Console.WriteLine("Menu loads; saved progress read: Lvl2 = " + DataScript.Lvl2);
		systemExit.Play();
		Console.WriteLine("Play: " + Application.loadedLevelName + " loads");

		// The nine level buttons Lvl2 to Lvl10 start locked and must exist before LevelManager's
		// Start sets them.
		for (int n = 2; n <= 10; n++)
		{
			GameObject button = new GameObject("Lvl" + n);
			button.AddComponent<Button>().interactable = false;
			button.AddComponent<Image>();
		}
		GameObject levels = new GameObject("LevelManager");
		LevelManager levelManager = levels.AddComponent<LevelManager>();
		levelManager.panelunlock = new GameObject("PanelUnlock");
		levelManager.panelunlock.SetActive(false);
		levels.SendMessage("Start");
		levelManager.LevelNumber(1);
		Console.WriteLine("Level one: " + Application.loadedLevelName + " loads");

		// With an orthographic size of 5 the view is 10 units high and 10 × 1280 / 720 ≈ 17.78
		// wide, so a 5 by 5 background sprite gets a y scale of 2.
		Screen.width = 1280;
		Screen.height = 720;
		Sprite sprite = new Sprite();
		sprite.bounds.size = new Vector3(5, 5);
		GameObject background = new GameObject("Background");
		background.AddComponent<SpriteRenderer>().sprite = sprite;
		background.AddComponent<BGscale>();
		// Maze is made before the background's Start, which scales it too.
		new GameObject("Maze");
		string[] borders = { "LeftBorder", "RightBorder", "BottomBorder", "TopBorder" };
		foreach (string border in borders)
		{
			GameObject borderObject = new GameObject(border);
			borderObject.AddComponent<BorderPosition>();
			borderObject.SendMessage("Start");
			Console.WriteLine(border + ": " + Show(borderObject.transform.position));
		}
		GameObject player = new GameObject("player");
		PlayerControl playerControl = player.AddComponent<PlayerControl>();
		playerControl.directSprite = new Sprite();
		playerControl.backSprite = new Sprite();
		GameObject start = new GameObject("Start");
		start.tag = "start";
		start.AddComponent<ElementsPosition>();
		GameObject finish = new GameObject("Finish");
		finish.tag = "finish";
		finish.AddComponent<ElementsPosition>();
		finish.AddComponent<SpriteRenderer>();
		Collider2D finishCollider = finish.AddComponent<Collider2D>();
		GameObject manager = new GameObject("GameMngr");
		manager.AddComponent<GameMngr>();
		// player must exist before start's Start, because that Start moves the object named player
		// onto the start point.
		GameObject[] game = { background, player, start, finish, manager };
		foreach (GameObject gameObject in game)
		{
			gameObject.SendMessage("Start");
		}
		Console.WriteLine("Background scale: " + Show(background.transform.localScale));
		Console.WriteLine("Start: " + Show(start.transform.position) + ", finish: " + Show(finish.transform.position));
		Console.WriteLine("Player: " + Show(player.transform.position));

		// Each Update moves the player by its speed × 0.02. The loop ends once the player passes
		// the finish's x, so it relies on the player heading right in Game1, as the tests expect.
		Time.deltaTime = 0.02f;
		while (player.transform.position.x < finish.transform.position.x)
		{
			player.SendMessage("Update");
		}
		Console.WriteLine("Player reaches the finish at " + Show(player.transform.position));
		// No physics runs, so reaching the finish is signalled by sending the trigger with the
		// finish's collider by hand; this saves Lvl2 and loads Victory.
		player.SendMessage("OnTriggerEnter2D", finishCollider);
		Console.WriteLine("Level two unlocked: Lvl2 = " + PlayerPrefs.GetInt("Lvl2") + "; " + Application.loadedLevelName + " loads");

		GameObject result = new GameObject("DefeatVictory");
		DefeatVictory defeatVictory = result.AddComponent<DefeatVictory>();
		result.SendMessage("Start");
		// Next reads the level that GameMngr's Start recorded, Game1, so Game2 loads.
		defeatVictory.Next();
		Console.WriteLine("Next: " + Application.loadedLevelName + " loads");
	}

	/// <summary>
	/// Formats each coordinate with two decimals, e.g. (8.89, -5.00, 0.00) for the right border.
	/// </summary>
	static string Show(Vector3 v)
	{
		return "(" + v.x.ToString("0.00") + ", " + v.y.ToString("0.00") + ", " + v.z.ToString("0.00") + ")";
	}
}
