// Does Unity's part for the game's scenes: the build list, and each scene's objects as the
// scene files would hold them (scene files and art are not here; the GUISkin is a blank
// placeholder whose styles are named by index).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>UI buttons of the loaded scene, by object name, with the method each calls.</summary>
	static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action>();
	static readonly GUISkin skin = new GUISkin { customStyles = Enumerable.Range(0, 88).Select(i => new GUIStyle { name = "style" + i }).ToArray() };

	public static void Start()
	{
		Host.BuildList = new[] { "main menu", "main menu", "modes" };
		Host.Builder = Build;
		Host.Load(Host.BuildList[0]);
	}

	/// <summary>Runs a frame, and one more when it loaded a scene, so that the new scene is shown.</summary>
	public static void Frame(Action events = null)
	{
		string scene = Application.loadedLevelName;
		Host.Frame(events);
		if (scene != Application.loadedLevelName) Host.Frame();
	}

	/// <summary>Clicks a UI button in a frame; false, and no frame, while it is hidden or not interactable.</summary>
	public static bool Tap(string name)
	{
		var button = GameObject.Find(name)?.GetComponent<Button>();
		if (button == null || !button.interactable) return false;
		Frame(buttons[name]);
		return true;
	}

	/// <summary>The ball enters the goal or the miss trigger, then the shot line.</summary>
	public static void Kick(bool goal)
	{
		var ball = GameObject.Find("ball").GetComponent<Collider>();
		Frame(() =>
		{
			Host.Trigger(GameObject.Find(goal ? "goal" : "miss"), ball);
			Host.Trigger(GameObject.Find("line"), ball);
		});
	}

	static GameObject NewObject(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

	static void Wire(GameObject button, Action click)
	{
		button.AddComponent<Button>();
		buttons[button.name] = click;
	}

	static void Build(string scene)
	{
		buttons.Clear();
		if (scene == "main menu")
		{
			var menu = NewObject("menu").AddComponent<MyMenu>();
			menu.menuPanel = NewObject("menuPanel");
			menu.exitPanel = NewObject("exitPanel");
			menu.exitPanel.SetActive(false);
			Wire(NewObject("play"), menu.Play);
			Wire(NewObject("rate"), menu.Rate);
			Wire(NewObject("more"), menu.More);
			Wire(NewObject("deer"), menu.deer);
			Wire(NewObject("critical"), menu.critical);
			Wire(NewObject("exit"), menu.exit);
			Wire(NewObject("yes"), menu.yes);
			Wire(NewObject("no"), menu.no);
		}
		else if (scene == "modes")
		{
			GameMode mode = null;
			Wire(NewObject("ar"), () => mode.Aracade());
			Wire(NewObject("do"), () => mode.donnotmiss());
			Wire(NewObject("tim"), () => mode.timeattacke());
			Wire(NewObject("challenge"), () => mode.Chanellenge());
			Wire(NewObject("back"), () => mode.back());
			mode = NewObject("modes").AddComponent<GameMode>();
		}
		else if (scene == "countryselect")
		{
			Wire(NewObject("country"), NewObject("countries").AddComponent<CountrySelect>().country);
			NewObject("resistence").AddComponent<GoolKeeperLevelResistence>().skin = skin;
			NewObject("back").AddComponent<GameBackMenu>();
		}
		else if (scene.StartsWith("1.Shoot"))
		{
			var keeper = NewObject("keeper");
			keeper.AddComponent<GoalKeeperLevel>();
			var patrol = keeper.AddComponent<MoveAround>();
			patrol.target_one = NewObject("left post").transform;
			patrol.target_one.position = new Vector3(-3, 0, 0);
			patrol.target_two = NewObject("right post").transform;
			patrol.target_two.position = new Vector3(3, 0, 0);
			patrol.speed = 2;
			var level = NewObject("keeper level").AddComponent<MyGoalKeeprLevel>();
			level.skin = skin;
			level.s2 = NewObject("notice");
			var ball = NewObject("ball");
			var sound = ball.AddComponent<AudioSource>();
			ball.AddComponent<Collider>();
			ball.AddComponent<Shoot>();
			var goal = NewObject("goal").AddComponent<MyNewFootbalScript>();
			goal.ad = sound;
			goal.clip_one = new AudioClip { name = "goal" };
			NewObject("line").AddComponent<MyShootCalculator>();
			NewObject("miss").AddComponent<MissedCount>().clip_two = new AudioClip { name = "miss" };
			if (scene == "1.Shoot _dontmiss")
			{
				NewObject("round").AddComponent<DontMissTimer>().skin = skin;
				var hint = NewObject("hint", "p1");
				Wire(hint, hint.AddComponent<HintPanel>().close);
			}
			else NewObject("back").AddComponent<GameBackMenu>();
		}
	}
}
