/*
 * Checks the game end to end through Scenes and Host. Each test starts from the main menu with
 * cleared prefs and zeroed scores, then drives frames, keys, GUI clicks, button taps and kicks. It
 * asserts on the loaded scene, the objects shown, what the latest frame drew, PlayerPrefs, static
 * scores and the lines written to the console. Output is captured per test so that Count can tally
 * ad, store and sound lines. The helpers run a frame after each action because Host reads input
 * and clicks only inside a frame and applies a level load at the frame's end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the engine stand-in's state and the game's are static.
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		Host.Reset();
		System.Console.SetOut(output);
		// xUnit makes a new instance for each test but the game's statics carry over, so the
		// fields these tests read are zeroed here.
		Shoot.goolscored = MyShootCalculator.shootcount = ArcadeMode.yourscore = OnlyTimeAttack.yourscore = DontMissTimer.yourscore = MyGoalKeeprLevel.noticesDone = 0;
		Shoot.isgoal = Shoot.isscored = MyShootCalculator.counted = DontMissTimer.GameEnd = DemoShoot.iswall = false;
		// Loads build index 0, the main menu, without a frame; the first frame a test runs calls
		// the menu's Start.
		Scenes.Start();
	}

	static void Load(string scene)
	{
		// Host.Load swaps in the scene's objects at once, and the frame after it runs their Start,
		// Update and OnGUI, so Drawn and Shown reflect the new scene.
		Host.Load(scene);
		Scenes.Frame();
	}

	static void Escape()
	{
		// Press only queues the key; the next frame moves it into Input.down, so GetKeyDown sees
		// it during that one frame.
		Host.Press(KeyCode.Escape);
		Scenes.Frame();
	}

	static void Click(string style)
	{
		// Takes the last button with that style drawn in the latest frame and aims one unit inside
		// its top-left corner, which Rect.Contains counts as inside; GUI.Button reads the click in
		// the next frame's OnGUI.
		var button = Host.Drawn.Last(drawn => drawn.kind == "Button" && drawn.style == style);
		Host.Click(button.rect.x + 1, button.rect.y + 1);
		Scenes.Frame();
	}

	/// <summary>
	/// Find skips inactive objects, so this is false for hidden panels as well as absent ones.
	/// </summary>
	static bool Shown(string name) => GameObject.Find(name) != null;

	static List<string> Labels => Host.Drawn.Where(drawn => drawn.kind == "Label").Select(drawn => drawn.text).ToList();

	/// <summary>
	/// Counts matches in all output since this test began; Regex.Escape makes characters such as
	/// '.' and ':' match literally.
	/// </summary>
	int Count(string line) => Regex.Matches(output.ToString(), Regex.Escape(line)).Count;

	[Fact]
	public void MainMenuExitPanelStoresAndPlay()
	{
		// Expects the menu's first frame to set timeScale back to 1 and to ask for banner 2 once.
		Time.timeScale = 0;
		Scenes.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Count("ad asked for: banner 2"));
		Escape();
		Assert.True(Shown("exitPanel"));
		Assert.False(Shown("menuPanel"));
		Assert.True(Scenes.Tap("no"));
		Assert.True(Shown("menuPanel"));
		Assert.False(Shown("exitPanel"));
		Assert.True(Scenes.Tap("exit"));
		Assert.True(Shown("exitPanel"));
		// By this point there are two pause requests: one after Escape and one after the exit tap.
		Assert.Equal(2, Count("ad asked for: pause"));
		foreach (var store in new[] { "rate", "more", "deer", "critical" }) Scenes.Tap(store);
		Assert.Equal(4, Count("opened https://play.google.com/store/"));
		// Quit only sets Host.Quitted, so frames go on and play can still load the modes scene.
		Scenes.Tap("yes");
		Assert.True(Host.Quitted);
		Scenes.Tap("play");
		Assert.Equal("modes", Application.loadedLevelName);
	}

	[Fact]
	public void ModePickerEnablesOnlyUnlockedModesAndGoesBack()
	{
		Load("modes");
		Assert.Equal(1, Count("ad asked for: banner 2"));
		// Locked modes have buttons that are not interactable, so Tap refuses them and runs no
		// frame; after timergame is set, one frame is needed before tim can be tapped.
		Assert.False(Scenes.Tap("ar"));
		Assert.False(Scenes.Tap("do"));
		Assert.False(Scenes.Tap("tim"));
		PlayerPrefs.SetInt("timergame", 1);
		Scenes.Frame();
		Assert.True(Scenes.Tap("tim"));
		Assert.Equal("countryselect", Application.loadedLevelName);
		Load("modes");
		Escape();
		Assert.Equal("main menu", Application.loadedLevelName);
		Load("modes");
		Scenes.Tap("back");
		Assert.Equal("main menu", Application.loadedLevelName);
		// One back-press request comes from Escape and one from the back button.
		Assert.Equal(2, Count("ad asked for: back press"));
	}

	[Theory]
	[InlineData("challenge", "challange", "1.Shoot")]
	[InlineData("ar", "arcade", "1.Shoot arcade")]
	[InlineData("do", "dontmiss", "1.Shoot _dontmiss")]
	[InlineData("tim", "Timer", "1.Shoot _timer")]
	public void PickedModeGoesThroughCountrySelectToItsMatch(string button, string levelname, string match)
	{
		// Sets every unlock flag, so that each mode button is interactable.
		foreach (var flag in new[] { "araceunlock", "dontmiss", "timergame" }) PlayerPrefs.SetInt(flag, 1);
		Load("modes");
		Assert.True(Scenes.Tap(button));
		Assert.Equal(levelname, GameMode.levelname);
		Assert.Equal("countryselect", Application.loadedLevelName);
		Assert.True(Scenes.Tap("country"));
		Assert.Equal(match, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, "Normal")]
	[InlineData(4, "Medium")]
	[InlineData(5, "full")]
	public void ResistenceScreenNamesTheStoredLevelAndOkClosesIt(int level, string word)
	{
		PlayerPrefs.SetInt("gklevel", level);
		Load("countryselect");
		Assert.Equal(new[] { "Goal Keeper Resistence is " + word }, Labels);
		// The clicking frame still drew the button, so one more frame runs before the test expects
		// nothing drawn.
		Click("style83");
		Scenes.Frame();
		Assert.Empty(Host.Drawn);
	}

	[Fact]
	public void EscapeInAMatchGoesHome()
	{
		Load("1.Shoot");
		Escape();
		Assert.Equal("main menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("1.Shoot")]
	[InlineData("1.Shoot arcade")]
	[InlineData("1.Shoot _timer")]
	[InlineData("1.Shoot _dontmiss")]
	public void GoalScoresOncePerShotForTheScenesMode(string scene)
	{
		Load(scene);
		var ball = GameObject.Find("ball").GetComponent<Collider>();
		// Triggers goal and line twice each inside one frame, then kicks a normal goal; the
		// expected totals of 2 goals, 2 counted shots and 2 goal sounds mean the duplicates count
		// as one shot.
		Scenes.Frame(() =>
		{
			foreach (var name in new[] { "goal", "goal", "line", "line" }) Host.Trigger(GameObject.Find(name), ball);
		});
		Scenes.Kick(true);
		Assert.Equal(2, Shoot.goolscored);
		Assert.Equal(2, MyShootCalculator.shootcount);
		Assert.Equal(2, Count("sound played: goal"));
		Assert.Equal("gool scored2", OnlyTimeAttack.MyStatus);
		var scores = new Dictionary<string, int>
		{
			["1.Shoot"] = PlayerPrefs.GetInt("PScore"),
			["1.Shoot arcade"] = ArcadeMode.yourscore,
			["1.Shoot _timer"] = OnlyTimeAttack.yourscore,
			["1.Shoot _dontmiss"] = DontMissTimer.yourscore,
		};
		// The expected 2000 is 2 goals × 1000 from Shoot.Update, and the sum check shows that no
		// other mode's score moved.
		Assert.Equal(2000, scores[scene]);
		Assert.Equal(2000, scores.Values.Sum());
		Scenes.Kick(false);
		Assert.Equal(1, Count("sound played: miss"));
		// Shoot.Update sets GameEnd on a miss only in the "1.Shoot _dontmiss" scene.
		Assert.Equal(scene == "1.Shoot _dontmiss", DontMissTimer.GameEnd);
	}

	[Fact]
	public void DontMissRoundPausesAndEndsOnAMissWithItsResults()
	{
		// Expects the g1–g6 flags to be cleared on load; with s2 at 1 no hint is shown, and
		// highDont 500 is a lower best for the round to beat.
		foreach (var n in "123456") PlayerPrefs.SetInt("g" + n, 1);
		PlayerPrefs.SetInt("s2", 1);
		PlayerPrefs.SetInt("highDont", 500);
		Load("1.Shoot _dontmiss");
		Assert.All("123456", n => Assert.Equal(0, PlayerPrefs.GetInt("g" + n)));
		Assert.False(Shown("hint"));
		Escape();
		Assert.Equal(1, Count("ad asked for: pause"));
		Click("style20");
		Scenes.Frame();
		Assert.DoesNotContain(Host.Drawn, drawn => drawn.style == "style20");
		Scenes.Kick(true);
		Assert.Contains(Host.Drawn, drawn => drawn.style == "style9" && drawn.text == "1000");
		Assert.False(DemoShoot.iswall);
		// Raises the score to 12000, so that the next goal makes it 13000, which is expected to
		// set DemoShoot.iswall.
		DontMissTimer.yourscore = 12000;
		Scenes.Kick(true);
		Assert.True(DemoShoot.iswall);
		Scenes.Kick(false);
		// The round had 3 kicks with 2 goals; 2 of 3 appears as 66%, so the percentage is
		// truncated, and 13000 appears twice because it beats the stored 500.
		Assert.Equal(new[] { "3", "2", "66%", "13000", "13000" }, Labels);
		Click("style30");
		Assert.Equal("1.Shoot _dontmiss", Application.loadedLevelName);
		Scenes.Kick(false);
		// After the restart, a single miss gives zeros, while 13000 stays as the best.
		Assert.Equal(new[] { "1", "0", "0%", "0", "13000" }, Labels);
		Click("style29");
		Assert.Equal("main menu", Application.loadedLevelName);
	}

	[Fact]
	public void DontMissHintShowsUntilClosedAndLaterRoundsSkipIt()
	{
		// Reset cleared the prefs, so s2 is 0: the hint shows, and style9 is not drawn until the
		// hint is closed.
		Load("1.Shoot _dontmiss");
		Assert.True(Shown("hint"));
		Assert.DoesNotContain(Host.Drawn, drawn => drawn.style == "style9");
		Assert.True(Scenes.Tap("hint"));
		Assert.False(Shown("hint"));
		Assert.Contains(Host.Drawn, drawn => drawn.style == "style9");
		// HintPanel.close stored s2 = 1, so the hint is skipped on reload.
		Load("1.Shoot _dontmiss");
		Assert.False(Shown("hint"));
	}

	[Theory]
	[InlineData(3000, 0)]
	[InlineData(5000, 1)]
	[InlineData(7000, 2)]
	[InlineData(10000, 3)]
	[InlineData(14000, 4)]
	[InlineData(16000, 5)]
	[InlineData(16001, 6)]
	public void ScoreBandSetsTheKeepersLevel(int score, int level)
	{
		// 16000 and 16001 check the edge between the top two bands.
		PlayerPrefs.SetInt("PScore", score);
		Load("1.Shoot");
		Assert.Equal(level, PlayerPrefs.GetInt("gklevel"));
	}

	int SecondsShown()
	{
		int frames = 0;
		// The for initializer runs one frame before counting, so the notice reacts to the new
		// PScore; the 1000-frame cap, 20 s, ends the loop if the notice never hides. For example,
		// 230 frames × 0.02 = 4.6, which rounds to 5.
		for (Scenes.Frame(); Shown("notice") && frames < 1000; Scenes.Frame()) frames++;
		return (int)System.Math.Round(frames * Time.deltaTime);
	}

	[Fact]
	public void NoticeShowsForAboutTimeLeftWhenEachBandIsFirstReached()
	{
		Load("1.Shoot");
		Assert.False(Shown("notice"));
		// Each band's notice is expected to last 4–5 seconds and to store its g flag.
		PlayerPrefs.SetInt("PScore", 4000);
		Assert.InRange(SecondsShown(), 4, 5);
		Assert.Equal(1, PlayerPrefs.GetInt("g1"));
		PlayerPrefs.SetInt("PScore", 6000);
		Assert.InRange(SecondsShown(), 4, 5);
		Assert.Equal(1, PlayerPrefs.GetInt("g2"));
	}

	[Theory]
	[InlineData("1.Shoot", "Arcade Mode Of Game Has been Unlocked", "araceunlock")]
	[InlineData("1.Shoot arcade", "Dont Miss Mode Of Game Has been Unlocked", "dontmiss")]
	[InlineData("1.Shoot _dontmiss", "Timer Mode Of Game Has been Unlocked", "timergame")]
	public void SixteenThousandUnlocksTheNextMode(string scene, string text, string flag)
	{
		PlayerPrefs.SetInt("s2", 1);
		Load(scene);
		PlayerPrefs.SetInt("PScore", 16000);
		ArcadeMode.yourscore = DontMissTimer.yourscore = 16000;
		// A miss adds no score, so each mode's score is exactly 16000 when the unlock label is
		// drawn on the following frame.
		Scenes.Kick(false);
		Scenes.Frame();
		Assert.Equal(new[] { text }, Labels);
		Click("style83");
		Assert.Equal(1, PlayerPrefs.GetInt(flag));
		Assert.False(MyGoalKeeprLevel.missionSuccess);
	}

	[Fact]
	public void KeeperPatrolsBetweenThePostsAtItsSpeed()
	{
		Load("1.Shoot");
		var keeper = GameObject.Find("keeper").transform;
		var path = new List<float>();
		// 400 frames of 0.02 s make 8 s of patrol.
		for (int i = 0; i < 400; i++)
		{
			Scenes.Frame();
			path.Add(keeper.position.x);
		}
		// The expected -0.08 is 2 frames × speed 2 × 0.02 s moving left: one frame from Load and
		// one from the loop.
		Assert.Equal(-2 * 2 * Time.deltaTime, path[0], 3);
		int left = path.FindIndex(x => x <= -2);
		int right = path.FindIndex(left, x => x >= 2);
		// Expects the keeper to reach -2, then 2, then -2 again, turning within 0.05 of ±2 rather
		// than at the posts at ±3.
		Assert.True(left > 0 && right > left && path.FindIndex(right, x => x <= -2) > right);
		Assert.InRange(path.Min(), -2.05f, -1.95f);
		Assert.InRange(path.Max(), 1.95f, 2.05f);
	}
}
