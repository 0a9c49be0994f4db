// Plays the game on a console: starts at scene 0, then runs a frame on each typed command and
// prints the scene, what the frame drew and which panels are shown. The game's log goes to
// standard error.
using System;
using System.Linq;
using UnityEngine;

Scenes.Start();
Scenes.Frame();
Show();
string line;
while (!Host.Quitted && (line = Console.ReadLine()) != null)
{
	string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	string command = word.FirstOrDefault();
	if (command == "key" && word.Length == 2 && Enum.TryParse(word[1], out KeyCode key))
	{
		Host.Press(key);
		Scenes.Frame();
	}
	else if (command == "click" && word.Length == 3 && float.TryParse(word[1], out float x) && float.TryParse(word[2], out float y))
	{
		Host.Click(x, y);
		Scenes.Frame();
	}
	else if (command == "tap" && word.Length == 2)
	{
		if (!Scenes.Tap(word[1]))
		{
			Console.WriteLine("refused: no interactable button " + word[1]);
			continue;
		}
	}
	else if (command == "kick" && word.Length == 2 && (word[1] == "goal" || word[1] == "miss"))
		Scenes.Kick(word[1] == "goal");
	else if (command == "wait" && word.Length == 2 && float.TryParse(word[1], out float seconds))
		for (float time = 0; time < seconds; time += Time.deltaTime) Scenes.Frame();
	else
	{
		Console.WriteLine("commands: key Escape | click X Y | tap BUTTON | kick goal|miss | wait SECONDS");
		continue;
	}
	Show();
}

static void Show()
{
	Console.WriteLine("scene: " + Application.loadedLevelName);
	foreach (var drawn in Host.Drawn)
		Console.WriteLine($"  {drawn.kind} {drawn.style} {drawn.rect} \"{drawn.text}\"");
	var shown = new[] { "menuPanel", "exitPanel", "notice", "hint" }.Where(name => GameObject.Find(name) != null);
	Console.WriteLine("  shown: " + string.Join(" ", shown));
}
