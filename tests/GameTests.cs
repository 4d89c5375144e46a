/*
 * Plays the game through Player.Run, one command line per step, and checks active objects, saved
 * prefs, time scale, audio pause and the bike's flags. xUnit makes a new instance for each test,
 * so the constructor's reset runs before every test. Tests start from the menu or load a level
 * scene directly, and SceneManager then calls Player's Build hook. Run ends each command with one
 * frame, so new behaviours have run Start and Update before each assertion.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game's scripts as the example joins them, on the stand-in engine. Its state is static, so
// the tests stay in one class and run one after another, each from a fresh menu and no saved prefs.
public class GameTests
{
	public GameTests()
	{
		// With no file, PlayerPrefs.GetInt returns 0 for every key.
		File.Delete("PlayerPrefs.txt");
		// Other tests pause time and audio, and these statics would otherwise carry that pause
		// into the next test.
		Time.timeScale = 1;
		AudioListener.pause = false;
		Player.LoadMenu();
	}

	/// <summary>
	/// First throws when no root object has the name, so a missing object fails the test.
	/// </summary>
	static bool Active(string name) => Player.Find(name).activeSelf;

	[Fact]
	public void LevelPagesAndHighScoresGoBackToMain()
	{
		Player.Run("play");
		Assert.True(Active("levels"));
		foreach (var (press, page) in new[] { ("", 1), ("nextlevel2", 2), ("nextlevel3", 3), ("nextlevel4", 4), ("nextlevel5", 5), ("prevlevel4", 4), ("prevlevel3", 3), ("prevlevel2", 2), ("prevlevel1", 1) })
		{
			// The first pair presses nothing and checks the panel opens on page 1; every later
			// press must leave exactly one page active.
			Player.Run(press);
			Assert.Equal(new[] { page }, Enumerable.Range(1, 5).Where(i => Active("level" + i)));
		}
		Player.Run("back");
		Assert.True(Active("main"));
		Assert.False(Active("levels"));
		Player.Run("high");
		Assert.True(Active("hi"));
		Player.Run("back");
		Assert.True(Active("main"));
		Assert.False(Active("hi"));
	}

	[Fact]
	public void SavedProgressUnlocksLevelsEveryFrame()
	{
		foreach (var (saved, opened) in new[] { (0, 0), (4, 1), (5, 2), (3, 3), (2, 4) })
		{
			PlayerPrefs.SetInt("levels", saved);
			// The blank line only runs a frame, during which the menu reads the newly saved value.
			Player.Run("");
			for (var level = 1; level <= 4; level++)
			{
				Assert.Equal(level > opened, Active("lock" + level));
				// Level 1's button is playplay and level n's is playplay(n-1); with saved 5, lock1
				// and lock2 hide and playplay and playplay1 show.
				Assert.Equal(level <= opened, Active(level == 1 ? "playplay" : "playplay" + (level - 1)));
			}
		}
	}

	[Fact]
	public void OpeningALevelShowsTheLoadingPanelThenLoadsIt()
	{
		Time.timeScale = 0;
		Player.Run("level3open");
		Assert.True(Active("loadingpanel"));
		Assert.False(Active("main") || Active("set") || Active("quit"));
		// About 174 frames plus Run's own leave the menu loaded; level 3 is build index 4, since
		// the levels start at 2.
		Player.Run("wait 2.9");
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Player.Run("wait 0.1");
		Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void MusicChoiceIsSavedAndMutesTheCamera()
	{
		var music = Player.Find("camera").GetComponent<AudioSource>();
		music.mute = true;
		Player.Run("");
		Assert.True(music.mute);
		Player.Run("musicon1");
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("on"), PlayerPrefs.GetInt("off")));
		Assert.False(music.mute);
		Player.Run("musicoff1");
		Assert.Equal((0, 1), (PlayerPrefs.GetInt("on"), PlayerPrefs.GetInt("off")));
		Assert.True(music.mute);
	}

	[Fact]
	public void SettingsShowTheSavedControlsAndMusic()
	{
		Player.Run("settings");
		Assert.True(Active("TouchPanel") && Active("MusicOffIcon"));
		Assert.False(Active("JoystickPanel") || Active("MusicOnIcon"));
		Player.Run("joyss");
		Assert.Equal((0, 1), (PlayerPrefs.GetInt("titt"), PlayerPrefs.GetInt("joysj")));
		Player.Run("tit");
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("titt"), PlayerPrefs.GetInt("joysj")));
		Player.Run("musicon1");
		// Reloading builds a new MainMenu, so the panels shown come from the prefs file alone.
		Player.LoadMenu();
		Player.Run("settings");
		Assert.True(Active("JoystickPanel") && Active("MusicOnIcon"));
		Assert.False(Active("TouchPanel") || Active("MusicOffIcon"));
	}

	[Fact]
	public void QuitDialogGoesBackOrQuits()
	{
		var quit = false;
		Application.quitting += () => quit = true;
		Player.Run("Quit");
		Assert.True(Active("quit"));
		Assert.False(Active("main"));
		Player.Run("quitno");
		Assert.True(Active("main"));
		Assert.False(Active("quit") || quit);
		Player.Run("quityes");
		Assert.True(quit);
	}

	[Fact]
	public void RestartReloadsThePausedLevel()
	{
		SceneManager.LoadScene(3);
		var bike = Player.Find("bike");
		Time.timeScale = 0;
		AudioListener.pause = true;
		Player.Run("restart");
		Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
		// A reload creates new objects, so the bike must be a different instance.
		Assert.NotSame(bike, Player.Find("bike"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void BikeButtonsSetFrontAndBackWhileHeld()
	{
		SceneManager.LoadScene(2);
		// Flags puts a component's true bools in brackets after the object name, and the
		// surrounding spaces stop other names from matching.
		Assert.Contains(" bike[front] ", Player.Run("down forward"));
		Assert.Contains(" bike ", Player.Run("up forward"));
		Assert.Contains(" bike[back] ", Player.Run("down brake"));
		Assert.Contains(" bike ", Player.Run("up brake"));
	}
}
