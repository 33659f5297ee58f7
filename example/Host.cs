// Does the engine's part for a play from the console: builds the objects each scene would hold,
// runs frames at 60 a second and delivers the commands read from standard input (see README).
using System;
using System.Globalization;
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		// LoadLevel calls sceneLoader straight away, so the loader has to be set before the first
		// load.
		Application.sceneLoader = LoadScene;
		Application.LoadLevel(0);
		Console.WriteLine(Status());
		// Stops once a script has called Application.Quit or standard input ends; hasQuit is
		// checked before reading, so no line is read after a quit.
		for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null; ) {
			Console.WriteLine("> " + line);
			Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			Console.WriteLine(Status());
		}
	}

	/// <summary>
	/// Builds the objects of scene n, then sends Start to each.
	/// </summary>
	public static void LoadScene(int n)
	{
		// Scene 0 is the menu, 1 the level picker, and any other number, negative ones too, the
		// race.
		if (n == 0) {
			new GameObject("MainMenu").AddComponent<MainMenu>();
			new GameObject("ExitDialog").transform.position = new Vector3(0, 13, 0);
		} else if (n == 1) {
			SelectioScript picker = new GameObject("LevelSelection").AddComponent<SelectioScript>();
			picker.level1 = new GameObject("Page1");
			picker.level2 = Hidden(new GameObject("Page2"));
			picker.left = new GameObject("Left");
			picker.right = Hidden(new GameObject("Right"));
			// Lock1 to Lock15, so locked[n - 1] is the overlay of level n.
			picker.locked = Many("Lock", 15);
			new GameObject("loading");
		} else
			Race();
		// A snapshot, because Start may add or remove objects: objects that Start creates get no
		// Start, and hidden ones such as Page2 still get one, unlike Update in Frame.
		foreach (GameObject o in GameObject.scene.ToArray())
			o.SendMessage("Start");
	}

	static void Race()
	{
		GameController1 game = new GameObject("GamePlay").AddComponent<GameController1>();
		// Ten levels and their spawn points, one of each for level index 0 to 9.
		game.arraylevel = Many("Level", 10);
		game.arraylevelpostion = Many("Spawn", 10);
		game.rccanvas = new GameObject("RCCCanvas");
		game.nxtbtn = new GameObject("NextButton");
		game.player = new GameObject("Bike");
		game.player.AddComponent<Rigidbody>();
		collisionscript bike = game.player.AddComponent<collisionscript>();
		// The effect particles and effect tyre start hidden and the plain tyre's renderer starts
		// on; the ground test expects the three to swap while the bike stays on Ground.
		bike.arraypartical = new[] { Hidden(new GameObject("Particles")) };
		bike.arraytyre = new[] { Hidden(new GameObject("EffectTyre")) };
		bike.arrayorignaltyre = new[] { new GameObject("Tyre") };
		bike.arrayorignaltyre[0].AddComponent<MeshRenderer>();
		Trigger("ColliderBody", null);
		new GameObject("Timer").AddComponent<tk2dTextMesh>();
		new GameObject("Timer (1)").AddComponent<tk2dTextMesh>();
		foreach (string dialog in new[] { "LevelCompleteDialog", "GameOverDialog", "PauseDialog" })
			new GameObject(dialog).transform.position = new Vector3(10, 0, 0);
		for (int i = 1; i <= 10; i++)
			Trigger("Ring" + i, "ring").AddComponent<rotatoe>();
		Trigger("Zone1", "collide1");
		Trigger("Zone2", "collide2");
		Trigger("Ground", "ground");
		new GameObject("Camera").AddComponent<NewBehaviourScript>().target = Many("Target", 10);
		GameObject sprite = new GameObject("Blink");
		sprite.AddComponent<tk2dSprite>();
		sprite.AddComponent<BlinkEffect>();
		new GameObject("Finish").AddComponent<LevelScript>();
	}

	/// <summary>
	/// Objects named prefix1 to prefixN, each at its own place and turned its own way.
	/// </summary>
	static GameObject[] Many(string prefix, int count)
	{
		// Names count from 1 but places from 0: Many("Spawn", 10) puts Spawn3 at (2, 0, 10),
		// turned 20 degrees about y.
		GameObject[] many = new GameObject[count];
		for (int i = 0; i < count; i++) {
			many[i] = new GameObject(prefix + (i + 1));
			many[i].transform.position = new Vector3(i, 0, 10);
			many[i].transform.eulerAngles = new Vector3(0, 10 * i, 0);
		}
		return many;
	}

	static GameObject Hidden(GameObject o)
	{
		o.SetActive(false);
		return o;
	}

	static GameObject Trigger(string name, string tag)
	{
		GameObject trigger = new GameObject(name);
		trigger.tag = tag;
		// Every trigger gets a Collider, which is the value Send passes when its fourth word names
		// an object.
		trigger.AddComponent<Collider>();
		return trigger;
	}

	/// <summary>
	/// Commands are "wait S" to run frames, "key K" to hold a key for the next frame, "send O M
	/// [A]" to send a message and "show NAME" to print an object; anything else, a key name that
	/// KeyCode lacks included, prints "unknown command".
	/// </summary>
	static void Run(string[] words)
	{
		KeyCode key;
		if (words[0] == "wait")
			Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
		else if (words[0] == "key" && Enum.TryParse(words[1], out key))
			Input.held = key;
		else if (words[0] == "send")
			Send(Named(words[1]), words);
		else if (words[0] == "show")
			Show(Named(string.Join(" ", words, 1, words.Length - 1)));
		else
			Console.WriteLine("unknown command: " + string.Join(" ", words));
	}

	public static void Wait(float seconds)
	{
		// Runs round(seconds × 60) frames, so 1.1 gives 66. Each frame moves the clock by 1/60
		// times timeScale, so with timeScale 0 the frames run but nothing waiting on seconds
		// resumes.
		for (int i = 0; i < Math.Round(seconds * 60); i++)
			Frame();
	}

	/// <summary>
	/// Moves the clock one sixtieth of a second, then sends Update to every active object.
	/// </summary>
	public static void Frame()
	{
		// The clock moves first, so coroutines that are due resume before this frame's Updates.
		Time.Advance(1 / 60f);
		// A snapshot, checked with Contains, so an object removed by an earlier Update in the same
		// frame gets none; objects made during the frame wait for the next one.
		foreach (GameObject o in GameObject.scene.ToArray())
			if (o.activeSelf && GameObject.scene.Contains(o))
				o.SendMessage("Update");
		Input.held = KeyCode.None;
	}

	static GameObject Named(string name)
	{
		// Unlike GameObject.Find, this searches hidden objects too and returns the first match;
		// when nothing matches it prints a notice and returns null, which Send and Show treat as
		// nothing to do.
		GameObject o = GameObject.scene.Find(g => g.name == name);
		if (o == null)
			Console.WriteLine("no object: " + name);
		return o;
	}

	static void Send(GameObject o, string[] words)
	{
		int number;
		GameObject other;
		if (o == null)
			return;
		// The words are send, object, method and an optional argument: a number is passed as an
		// int, other text as the Collider of the object of that name, as in "send Bike
		// OnTriggerEnter Ring1". Words after the fourth are ignored.
		if (words.Length < 4)
			o.SendMessage(words[2]);
		else if (int.TryParse(words[3], out number))
			o.SendMessage(words[2], number);
		else if ((other = Named(words[3])) != null)
			o.SendMessage(words[2], other.GetComponent<Collider>());
	}

	static void Show(GameObject o)
	{
		if (o == null)
			return;
		// Builds a line such as "Tyre active at (0, 0, 0) turned (0, 0, 0) renderer on", with one
		// extra part for each of the listed components the object has.
		string shown = o.name + (o.activeSelf ? " active" : " inactive") + " at " + o.transform.position + " turned " + o.transform.eulerAngles;
		if (o.GetComponent<tk2dTextMesh>() != null)
			shown += " text " + o.GetComponent<tk2dTextMesh>().text;
		if (o.GetComponent<tk2dSprite>() != null)
			shown += " alpha " + o.GetComponent<tk2dSprite>().color.a;
		if (o.GetComponent<MeshRenderer>() != null)
			shown += " renderer " + (o.GetComponent<MeshRenderer>().enabled ? "on" : "off");
		if (o.GetComponent<Rigidbody>() != null)
			shown += " kinematic " + o.GetComponent<Rigidbody>().isKinematic;
		Console.WriteLine(shown);
	}

	/// <summary>
	/// What the screen shows: the scene, the timer texts, the time scale and where the dialogs are.
	/// </summary>
	static string Status()
	{
		// Uses GameObject.Find, so hidden timers and dialogs drop out of the line; a freshly built
		// menu with nothing moved gives "[scene 0 | timeScale 1 | ExitDialog (0, 13, 0)]".
		string status = "[scene " + Application.loadedLevel;
		foreach (GameObject timer in new[] { GameObject.Find("Timer"), GameObject.Find("Timer (1)") })
			if (timer != null)
				status += " | " + timer.name + " " + timer.GetComponent<tk2dTextMesh>().text;
		status += " | timeScale " + Time.timeScale;
		foreach (string name in new[] { "ExitDialog", "LevelCompleteDialog", "GameOverDialog", "PauseDialog" }) {
			GameObject dialog = GameObject.Find(name);
			if (dialog != null)
				status += " | " + name + " " + dialog.transform.position;
		}
		return status + "]";
	}
}
