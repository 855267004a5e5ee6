// The engine's part for the scripts in src/: builds a scene from them, its fields set as the Inspector
// would, then runs one frame for each line of standard input (see README).
using System;
using System.Globalization;
using UnityEngine;

// Every built object, in the order that Awake, Start and Update are sent to them. Build refills it
// whenever the scene changes.
GameObject[] scene = null;
finishScript player = null;
pause pauser = null;
GameObject trigger = null, pausImage = null;
startButton starter = null;

// All references are wired first. Then every object gets Awake before any object gets Start, the
// same order the engine uses.
void Build() {
	player = new GameObject("NinjaPlayer").AddComponent<finishScript>();
	var button = new GameObject("PauseButton").AddComponent<SpriteRenderer>();
	pauser = button.gameObject.AddComponent<pause>();
	// This is the renderer on the pause component's own object, so its colour shows the pause
	// state.
	pauser.ButtonEnabledSprite = button;
	pauser.ColorON = new Color(1, 0, 0);
	pauser.ColorOFF = new Color(1, 1, 1);
	pauser.pausePlane = new GameObject("PausePlane");
	var shower = new GameObject("PauseImageShower").AddComponent<showpause>();
	// The image is also kept in the outer field, so the status line can report it on every frame.
	shower.pausImage = pausImage = new GameObject("PauseImage");
	var ads = new GameObject("Ads").AddComponent<sampleads>();
	ads.gamePaused1 = pauser;
	trigger = new GameObject("MenuTrigger");
	trigger.AddComponent<LevelManager2>();
	starter = new GameObject("StartButton").AddComponent<startButton>();
	scene = new[] { player.gameObject, button.gameObject, pauser.pausePlane, shower.gameObject, pausImage, ads.gameObject, trigger, starter.gameObject };
	foreach (var o in scene) o.SendMessage("Awake");
	foreach (var o in scene) o.SendMessage("Start");
}

string Shown(GameObject o) => o.activeSelf ? "shown" : "hidden";

// The first argument names the starting scene; with no argument it is "level1".
Application.LoadLevel(args.Length > 0 ? args[0] : "level1");
Build();
for (string line; (line = Console.ReadLine()) != null;) {
	var level = Application.loadedLevelName;
	// The limit of 2 keeps all text after the first space as the value: "enter Ninja Player" gives
	// "enter" and "Ninja Player". An empty line gives the empty command.
	var words = line.Split(' ', 2);
	var value = words.Length > 1 ? words[1] : "";
	try {
		switch (words[0]) {
			// InvariantCulture makes "166.16" parse with a dot in any locale.
			case "x": player.transform.position.x = float.Parse(value, CultureInfo.InvariantCulture); break;
			case "press": pauser.OnPress_IE(); break;
			// A new object carrying the typed name arrives as the collider, the same way the tests
			// pass "NinjaPlayer".
			case "enter": trigger.SendMessage("OnTriggerEnter2D", new GameObject(value).AddComponent<Collider2D>()); break;
			case "start": starter.LoadScene(int.Parse(value)); break;
			case "cdt": pauser.cdt = int.Parse(value); break;
			case "": break;
			// An unknown command throws FormatException, so it takes the same path as a bad
			// number.
			default: throw new FormatException();
		}
	} catch (Exception e) when (e is FormatException or OverflowException) {
		// Only parse failures are caught, such as "x abc" or "cdt 99999999999". The frame still
		// runs afterwards.
		Console.WriteLine("Unknown input: " + line);
	}
	foreach (var o in scene) if (o.activeSelf) o.SendMessage("Update");
	MonoBehaviour.RunCoroutines();
	// The level was read before the command ran. If the command or any Update loaded another
	// scene, a fresh scene is built.
	if (Application.loadedLevelName != level) Build();
	Console.WriteLine($"scene {Application.loadedLevelName}, time scale {Time.timeScale}, volume {AudioListener.volume}, pause plane {Shown(pauser.pausePlane)}, pause image {Shown(pausImage)}");
}
