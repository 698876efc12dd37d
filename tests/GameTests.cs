using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job in ../shared/jobs.md, with the rules it rests on; the tests do the engine's part.
/// </summary>
public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("Menu");
		// After DeleteAll, the menu's Start reloads DataScript's saved progress from an empty
		// PlayerPrefs; the first test shows that this overwrites values left in memory.
		Make<SystemExit>("SystemExit").gameObject.SendMessage("Start");
		DataScript.showadsCount = 0;
		DataScript.currentLevel = null;
		Input.keyDown = KeyCode.None;
		Application.systemLanguage = SystemLanguage.English;
		Application.isPlaying = true;
		Application.openedURL = null;
		// At 1280 by 720 the camera's orthographic size of 5 gives a view 10 units high and 160/9
		// ≈ 17.78 wide, the figures the layout tests check.
		Screen.width = 1280;
		Screen.height = 720;
	}

	/// <summary>
	/// Each object joins the current scene list, so it must be made after the LoadLevel that
	/// empties it.
	/// </summary>
	static T Make<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	[Fact]
	public void MenuLoadsSavedProgressAndOtherScenesLoadNothing()
	{
		PlayerPrefs.SetInt("group", 1);
		PlayerPrefs.SetInt("Lvl2", 1);
		// Saved values are set, but Start in the Levels scene leaves DataScript.Lvl2 at 0, because
		// only the Menu scene reads them.
		Application.LoadLevel("Levels");
		Make<SystemExit>("SystemExit").gameObject.SendMessage("Start");
		Assert.Equal(0, DataScript.Lvl2);

		Application.LoadLevel("Menu");
		// Lvl3 is set in memory with nothing saved, and the menu's Start puts it back to 0, so
		// loading overwrites rather than merges.
		DataScript.Lvl3 = 1;
		Make<SystemExit>("SystemExit").gameObject.SendMessage("Start");
		Assert.Equal(1, DataScript.group);
		Assert.Equal(1, DataScript.Lvl2);
		Assert.Equal(0, DataScript.Lvl3);
	}

	[Fact]
	public void MenuButtonsPlayAndRateUs()
	{
		Application.LoadLevel("Menu");
		SystemExit menu = Make<SystemExit>("SystemExit");
		// The rate button is expected to open the store page, and Play to load the level list.
		menu.RateUs();
		Assert.Equal("market://details?id=com.CydeRo.HackingGogs", Application.openedURL);
		menu.Play();
		Assert.Equal("Levels", Application.loadedLevelName);
	}

	/// <summary>
	/// Without Escape, Update changes nothing. With it, the menu quits (isPlaying turns false and
	/// the scene stays the same), a game goes back to Levels, and Levels goes back to Menu.
	/// </summary>
	[Theory]
	[InlineData("Menu", "Menu")]
	[InlineData("Game10", "Levels")]
	[InlineData("Levels", "Menu")]
	public void BackKeyStepsUpOneScreen(string scene, string loaded)
	{
		Application.LoadLevel(scene);
		GameObject exit = Make<SystemExit>("SystemExit").gameObject;
		exit.SendMessage("Update");
		Assert.Equal(scene, Application.loadedLevelName);

		Input.keyDown = KeyCode.Escape;
		exit.SendMessage("Update");
		Assert.Equal(loaded, Application.loadedLevelName);
		Assert.Equal(scene != "Menu", Application.isPlaying);
	}

	/// <summary>
	/// Makes nine locked buttons, Lvl2 to Lvl10, each with an Image, and a hidden unlock panel with
	/// Text and LocalText. Only l2 and l8 are set, because the tests check only those two buttons.
	/// </summary>
	static LevelManager MakeLevels()
	{
		Application.LoadLevel("Levels");
		for (int n = 2; n <= 10; n++)
		{
			Make<Button>("Lvl" + n).interactable = false;
			GameObject.Find("Lvl" + n).AddComponent<Image>();
		}
		LevelManager levels = Make<LevelManager>("LevelManager");
		levels.l2 = new Sprite();
		levels.l8 = new Sprite();
		levels.panelunlock = Make<Text>("Panel").gameObject;
		levels.panelunlock.AddComponent<LocalText>();
		levels.panelunlock.SetActive(false);
		return levels;
	}

	[Fact]
	public void LevelListOpensUnlockedLevelsAndPanelForLevelEight()
	{
		// Lvl8 is saved as unlocked, but while group is 1 its button stays locked and the panel
		// opens. With group 0 the button gets the l8 sprite and the panel stays hidden.
		DataScript.Lvl2 = DataScript.Lvl8 = DataScript.group = 1;
		LevelManager levels = MakeLevels();
		levels.gameObject.SendMessage("Start");
		Assert.True(GameObject.Find("Lvl2").GetComponent<Button>().interactable);
		Assert.Same(levels.l2, GameObject.Find("Lvl2").GetComponent<Image>().sprite);
		Assert.False(GameObject.Find("Lvl3").GetComponent<Button>().interactable);
		Assert.Null(GameObject.Find("Lvl3").GetComponent<Image>().sprite);
		Assert.True(levels.panelunlock.activeSelf);
		Assert.False(GameObject.Find("Lvl8").GetComponent<Button>().interactable);

		DataScript.group = 0;
		levels = MakeLevels();
		levels.gameObject.SendMessage("Start");
		Assert.False(levels.panelunlock.activeSelf);
		Assert.Same(levels.l8, GameObject.Find("Lvl8").GetComponent<Image>().sprite);
	}

	[Fact]
	public void LevelChoiceLoadsItsGame()
	{
		MakeLevels().LevelNumber(3);
		Assert.Equal("Game3", Application.loadedLevelName);
	}

	[Fact]
	public void UnlockOkActsOnceWhileGroupIsOne()
	{
		DataScript.group = 1;
		PlayerPrefs.SetInt("group", 1);
		LevelManager levels = MakeLevels();
		levels.panelunlock.SetActive(true);
		// With group 1, UnlockOK clears group both in memory and in PlayerPrefs, opens the page,
		// unlocks Lvl8 and hides the panel.
		levels.UnlockOK();
		Assert.Equal(0, DataScript.group);
		Assert.Equal(0, PlayerPrefs.GetInt("group"));
		Assert.Equal("https://community.example/pages/game-page", Application.openedURL);
		Assert.True(GameObject.Find("Lvl8").GetComponent<Button>().interactable);
		Assert.Same(levels.l8, GameObject.Find("Lvl8").GetComponent<Image>().sprite);
		Assert.False(levels.panelunlock.activeSelf);

		// group is now 0, so a second UnlockOK opens nothing and leaves the panel up; at that
		// point only UnlockCancel hides it.
		Application.openedURL = null;
		levels.panelunlock.SetActive(true);
		levels.UnlockOK();
		Assert.Null(Application.openedURL);
		Assert.True(levels.panelunlock.activeSelf);
		levels.UnlockCancel();
		Assert.False(levels.panelunlock.activeSelf);
	}

	[Fact]
	public void UnlockOkOpensTheRussianPageAndPanelTextFollowsLanguage()
	{
		DataScript.group = 1;
		LevelManager levels = MakeLevels();
		levels.panelunlock.SendMessage("OnEnable");
		Assert.StartsWith("Alert!", levels.panelunlock.GetComponent<Text>().text);

		Application.systemLanguage = SystemLanguage.Russian;
		levels.panelunlock.SendMessage("OnEnable");
		Assert.StartsWith("Вступи", levels.panelunlock.GetComponent<Text>().text);
		// With the Russian language, UnlockOK is expected to open a different page.
		levels.UnlockOK();
		Assert.Equal("http://community-ru.example/group", Application.openedURL);
	}

	[Fact]
	public void LevelStartRecordsCurrentLevel()
	{
		Application.LoadLevel("Game6");
		// GameMngr's Start is expected to store the loaded scene name, which DefeatVictory's Next
		// and Restart read in the tests below.
		Make<GameMngr>("GameMngr").gameObject.SendMessage("Start");
		Assert.Equal("Game6", DataScript.currentLevel);
	}

	[Fact]
	public void LayoutScalesBackgroundAndPlacesBorders()
	{
		Application.LoadLevel("Game1");
		GameObject maze = new GameObject("Maze");
		// BGscale on an object with no SpriteRenderer leaves both its own scale and the Maze's
		// untouched.
		GameObject bare = Make<BGscale>("Bare").gameObject;
		bare.transform.localScale = new Vector3(3, 3, 3);
		bare.SendMessage("Start");
		Assert.Equal(3, bare.transform.localScale.x);
		Assert.Equal(1, maze.transform.localScale.x);

		SpriteRenderer background = Make<SpriteRenderer>("Background");
		background.sprite = new Sprite();
		background.sprite.bounds.size = new Vector3(5, 5);
		background.gameObject.AddComponent<BGscale>();
		background.gameObject.SendMessage("Start");
		// A 5 by 5 sprite in a view 10 high gets a y scale of 10 / 5 = 2. The Maze's x scale is
		// the view width over 5: (160/9) / 5 = 32/9 ≈ 3.56.
		Assert.Equal(2, background.transform.localScale.y, 3);
		Assert.Equal(32f / 9, maze.transform.localScale.x, 3);

		BorderPosition right = Make<BorderPosition>("RightBorder");
		BorderPosition top = Make<BorderPosition>("TopBorder");
		right.gameObject.SendMessage("Start");
		top.gameObject.SendMessage("Start");
		// The right border sits at half the view width, 80/9 ≈ 8.89, at y -5, the view's bottom
		// edge; the top border sits at y 5.
		Assert.Equal(80f / 9, right.transform.position.x, 3);
		Assert.Equal(-5, right.transform.position.y, 3);
		Assert.Equal(5, top.transform.position.y, 3);
	}

	[Theory]
	[InlineData("Game1", -1)]
	[InlineData("Game4", 1)]
	public void StartAndFinishSitAtOppositeEdges(string scene, int startSide)
	{
		Application.LoadLevel(scene);
		GameObject player = new GameObject("player");
		ElementsPosition start = Make<ElementsPosition>("Start");
		ElementsPosition finish = Make<ElementsPosition>("Finish");
		start.gameObject.tag = "start";
		finish.gameObject.tag = "finish";
		start.gameObject.SendMessage("Start");
		finish.gameObject.SendMessage("Start");
		// Start and finish sit 1.3 inside the side borders, at 80/9 - 1.3 ≈ 7.59. Game1 puts the
		// start on the left (-1) and Game4 on the right, and the object named player is moved onto
		// the start with z set to 1.
		float inner = 80f / 9 - 1.3f;
		Assert.Equal(startSide * inner, start.transform.position.x, 3);
		Assert.Equal(-startSide * inner, finish.transform.position.x, 3);
		Assert.Equal(startSide * inner, player.transform.position.x, 3);
		Assert.Equal(1, player.transform.position.z);
	}

	static PlayerControl MakePlayer(string scene)
	{
		Application.LoadLevel(scene);
		PlayerControl player = Make<PlayerControl>("player");
		player.directSprite = new Sprite();
		player.backSprite = new Sprite();
		player.gameObject.SendMessage("Start");
		// deltaTime is set after Start, so each Update sent later moves the player by speed × 0.5.
		Time.deltaTime = 0.5f;
		return player;
	}

	static SpriteRenderer ClearLevel(PlayerControl player)
	{
		SpriteRenderer finish = Make<SpriteRenderer>("Finish");
		player.gameObject.SendMessage("OnTriggerEnter2D", finish.gameObject.AddComponent<Collider2D>());
		return finish;
	}

	[Fact]
	public void PlayerMovesAndClearingGameOneUnlocksLevelTwo()
	{
		PlayerControl player = MakePlayer("Game1");
		player.gameObject.SendMessage("Update");
		// One Update at 0.5 s moves x by 0.5, a speed of 1 unit per second to the right in Game1;
		// UpDirection turns the motion upward.
		Assert.Equal(0.5f, player.transform.position.x);
		player.UpDirection();
		player.gameObject.SendMessage("Update");
		Assert.Equal(0.5f, player.transform.position.y);

		SpriteRenderer finish = ClearLevel(player);
		// Clearing Game1 is expected to give the finish the direct sprite, save Lvl2 = 1 and load
		// Victory.
		Assert.Same(player.directSprite, finish.sprite);
		Assert.Equal(1, DataScript.Lvl2);
		Assert.Equal(1, PlayerPrefs.GetInt("Lvl2"));
		Assert.Equal("Victory", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(8)]
	[InlineData(9)]
	public void ClearingALevelUnlocksTheNext(int level)
	{
		ClearLevel(MakePlayer("Game" + level));
		// The next level's flag is read by reflection on the public static field named Lvl plus
		// the next number; levels 1, 4 and 7 have their own tests.
		Assert.Equal(1, typeof(DataScript).GetField("Lvl" + (level + 1)).GetValue(null));
		Assert.Equal(1, PlayerPrefs.GetInt("Lvl" + (level + 1)));
	}

	[Fact]
	public void PlayerInGameFourMovesLeftAndGetsBackSprite()
	{
		PlayerControl player = MakePlayer("Game4");
		player.gameObject.SendMessage("Update");
		// In Game4 the player moves left and the finish takes the back sprite; clearing that level
		// unlocks level 5.
		Assert.Equal(-0.5f, player.transform.position.x);
		Assert.Same(player.backSprite, ClearLevel(player).sprite);
		Assert.Equal(1, PlayerPrefs.GetInt("Lvl5"));
	}

	[Fact]
	public void PlayerCollisionLoadsGameOver()
	{
		MakePlayer("Game2").gameObject.SendMessage("OnCollisionEnter2D");
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void GameSevenFirstClearSetsGroupLaterClearsWriteNothing()
	{
		ClearLevel(MakePlayer("Game7"));
		Assert.Equal(1, DataScript.group);
		Assert.Equal(1, PlayerPrefs.GetInt("group"));
		Assert.Equal(1, DataScript.Lvl8);
		Assert.Equal(1, PlayerPrefs.GetInt("Lvl8"));

		// DataScript.Lvl8 stays 1 from the first clear, because only group and PlayerPrefs are
		// reset. This clear therefore counts as a later one, and group stays 0 in both places.
		DataScript.group = 0;
		PlayerPrefs.DeleteAll();
		ClearLevel(MakePlayer("Game7"));
		Assert.Equal(0, DataScript.group);
		Assert.Equal(0, PlayerPrefs.GetInt("group"));
	}

	[Fact]
	public void ResultScreensShowAdEveryThirdAndLeadOn()
	{
		// AdsControl.shown is never reset, so the test compares against its count at the start.
		int shown = AdsControl.shown;
		Application.LoadLevel("Victory");
		DefeatVictory result = Make<DefeatVictory>("DefeatVictory");
		result.gameObject.SendMessage("Start");
		result.gameObject.SendMessage("Start");
		Assert.Equal(shown, AdsControl.shown);
		// The third Start shows one ad and sets showadsCount back to 0, so an ad comes every third
		// result screen.
		result.gameObject.SendMessage("Start");
		Assert.Equal(shown + 1, AdsControl.shown);
		Assert.Equal(0, DataScript.showadsCount);

		DataScript.currentLevel = "Game3";
		// From Game3, Next loads Game4 and Restart reloads Game3.
		result.Next();
		Assert.Equal("Game4", Application.loadedLevelName);
		result.Restart();
		Assert.Equal("Game3", Application.loadedLevelName);
		result.Menu();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("Game1", 0, "Game2")]
	[InlineData("Game2", 0, "Game3")]
	[InlineData("Game4", 0, "Game5")]
	[InlineData("Game5", 0, "Game6")]
	[InlineData("Game6", 0, "Game7")]
	[InlineData("Game8", 0, "Game9")]
	[InlineData("Game9", 0, "Game10")]
	[InlineData("Game7", 1, "Levels")]
	[InlineData("Game7", 0, "Game8")]
	[InlineData("Game10", 0, "Menu")]
	[InlineData("Unknown", 0, "GameOver")]
	public void NextFollowsGroupAndEnds(string level, int group, string loaded)
	{
		// The scene is already GameOver before Next, so the Unknown row shows only that GameOver
		// is the scene afterwards. Game7 leads to Levels while group is 1, and Game10 leads to
		// Menu.
		Application.LoadLevel("GameOver");
		DataScript.currentLevel = level;
		DataScript.group = group;
		Make<DefeatVictory>("DefeatVictory").Next();
		Assert.Equal(loaded, Application.loadedLevelName);
	}

	[Fact]
	public void Md5SumGivesKnownDigests()
	{
		// Both digests are 32 lower-case hex digits, one for a short input and one for the empty
		// string.
		Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Wrapper.Md5Sum("abc"));
		Assert.Equal("d41d8cd98f00b204e9800998ecf8427e", MD5Wrapper.Md5Sum(""));
	}

	[Fact]
	public void NewUserQueuesGivenFieldsOnly()
	{
		GA_Queue.Items.Clear();
		GA_User user = new GA_User();
		// Unknown gender, a birth year of 0 and a null friend count each count as not given, so
		// nothing is queued.
		user.NewUser(GA_User.Gender.Unknown, 0, null);
		Assert.Empty(GA_Queue.Items);

		// Gender is stored as a char, 'M', and the numbers as strings. A friend count of 0 is
		// kept, so for that field null, not 0, marks it as unset.
		user.NewUser(GA_User.Gender.Male, 1990, 0);
		Hashtable data = GA_Queue.Items[0].data;
		Assert.Equal(GA_Submit.CategoryType.GA_User, GA_Queue.Items[0].category);
		Assert.Equal('M', data[GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Gender]]);
		Assert.Equal("1990", data[GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Birth_year]]);
		Assert.Equal("0", data[GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Friend_Count]]);
		Assert.Equal(3, data.Count);

		// Only gender and the Android ad ID are set, under the lower-case field names from
		// GA_ServerFieldTypes.Fields.
		user.NewUser(GA_User.Gender.Female, 0, null, null, null, null, null, null, null, null, "ad-id");
		data = GA_Queue.Items[1].data;
		Assert.Equal('F', data[GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Gender]]);
		Assert.Equal("ad-id", data[GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.AndroidAdID]]);
		Assert.Equal(2, data.Count);
	}
}
