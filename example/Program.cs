/*
 * Drives the game's scripts from typed text. Main sets the culture, hands Scenes.Build to the
 * engine, loads scene 0 and runs one frame, then passes every input line to Run. Run either queues
 * input that the next frame reads (touch, key) or sends a message straight to an object found by
 * Named (click, trigger, collide). It can also set a position or speed, run frames and print what
 * a player would see. Input errors of three kinds are reported and the loop goes on.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

// The start: does the engine host's part for the game's scripts on the stand-in. It builds the scenes,
// reads typed commands from standard input and runs frames.
public static class Program {
	const string Usage = "commands: touch FINGER PHASE X Y | key K | click NAME | trigger enter|stay|exit NAME OTHER | collide enter|stay NAME OTHER | move NAME X Y Z | speed NAME V | frame [N] [STEP] | show NAME";

	public static void Main () {
		// Print formats floats with the current culture, so this keeps the decimal point a dot on
		// every machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Console.WriteLine(Usage);
		Engine.build = Scenes.Build;
		Engine.Load(0);
		// The first frame starts the menu scripts and prints the starting state before any command
		// is read.
		Run("frame");
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Run(line);
			} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine("cannot do \"" + line + "\": " + e.Message);
			}
		}
	}

	public static void Run (string line) {
		// Runs of spaces are dropped, so "frame  3" still splits into two words.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
		case "touch":
			// Input is cleared at the end of each frame, so a touch counts for the next frame
			// only. The phase is parsed ignoring case, so "began" works.
			Input.touches.Add(new Touch { fingerId = int.Parse(w[1]), phase = Enum.Parse<TouchPhase>(w[2], true), position = new Vector2(F(w[3]), F(w[4])) });
			break;
		case "key":
			Input.keysDown.Add(w[1]);
			break;
		case "click":
			// Sent at once, not on a frame; SendMessage first starts any script that has not
			// started.
			Named(w[1]).SendMessage("OnMouseDown");
			break;
		case "trigger":
			var other = Named(w[3]);
			// The receiver gets the other object's Collider, and a plain one is added if it has
			// none. For example, "trigger enter Destination Car" calls OnTriggerEnter on
			// Destination with the Car's collider.
			Named(w[2]).SendMessage("OnTrigger" + Kind(w[1], "enter", "stay", "exit"), other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
			break;
		case "collide":
			Named(w[2]).SendMessage("OnCollision" + Kind(w[1], "enter", "stay"), new Collision { gameObject = Named(w[3]) });
			break;
		case "move":
			Named(w[1]).transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4]));
			break;
		case "speed":
			var moving = Named(w[1]);
			float speed = F(w[2]);
			// Velocity points along the object's facing: with no rotation, speed 10 gives (0, 0,
			// 10).
			moving.rigidbody.velocity = moving.transform.rotation * new Vector3(0, 0, speed);
			for (int i = 0; i < moving.transform.childCount; i++) {
				var wheel = moving.transform.GetChild(i).gameObject.GetComponent<WheelCollider>();
				// Metres per second over the circumference gives turns per second, times 60 gives
				// rpm. With radius 0.4 and speed 10 that is 10 * 60 / 2.513, about 238.7.
				if (wheel) wheel.rpm = speed * 60 / (2 * MathF.PI * wheel.radius);
			}
			break;
		case "frame":
			int frames = w.Length > 1 ? int.Parse(w[1]) : 1;
			// Defaults to one frame of 1/60 s. The engine multiplies the step by Time.timeScale.
			float step = w.Length > 2 ? F(w[2]) : 1 / 60f;
			for (int i = 0; i < frames; i++) Engine.Frame(step);
			Print();
			break;
		case "show":
			Show(Named(w[1]));
			break;
		default:
			throw new ArgumentException(Usage);
		}
	}

	static float F (string number) { return float.Parse(number, CultureInfo.InvariantCulture); }

	static string Kind (string word, params string[] kinds) {
		if (Array.IndexOf(kinds, word) < 0) throw new ArgumentException("use " + string.Join(" or ", kinds));
		// Capitalises the word so it completes the message name, for example "stay" gives
		// OnTriggerStay.
		return char.ToUpper(word[0]) + word.Substring(1);
	}

	// Any object of the scene, shown or hidden.
	public static GameObject Named (string name) {
		// Unlike GameObject.Find, this skips the activeSelf check. The exception reaches Main's
		// handler.
		var found = Engine.scene.Find(o => o.name == name);
		if (found == null) throw new ArgumentException("no object named " + name + " in scene " + Application.loadedLevel);
		return found;
	}

	// What a player would see: the level, the HUD texts, what was drawn and any address opened.
	static void Print () {
		var state = "level " + Application.loadedLevel;
		// Only active objects that carry a GUIText are listed.
		foreach (var o in Engine.scene) if (o.activeSelf && o.GetComponent<GUIText>()) state += " | " + o.name + " " + o.GetComponent<GUIText>().text;
		Console.WriteLine(state);
		foreach (var d in GUI.drawn) Console.WriteLine("  drew " + d.texture + " at " + d.rect + " turned " + d.rotation.ToString("0.#") + " alpha " + d.alpha.ToString("0.##"));
		foreach (var url in Application.openedURLs) Console.WriteLine("  opened " + url);
		// Cleared after printing so each address is printed once; GUI.drawn is cleared by the
		// engine at the start of the next frame.
		Application.openedURLs.Clear();
	}

	static void Show (GameObject o) {
		Console.WriteLine(o.name + (o.activeSelf ? " (active)" : " (inactive)") + " tag " + o.tag);
		// DeclaredOnly keeps inherited members such as gameObject and transform out of the
		// listing.
		const BindingFlags members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		foreach (var c in o.GetComponents<Component>()) {
			Console.WriteLine("  " + c.GetType().Name);
			foreach (var f in c.GetType().GetFields(members)) Console.WriteLine("    " + f.Name + " = " + (f.GetValue(c) ?? "none"));
			// CanRead skips set-only properties such as Transform.parent, whose GetValue would
			// throw.
			foreach (var p in c.GetType().GetProperties(members)) if (p.CanRead) Console.WriteLine("    " + p.Name + " = " + (p.GetValue(c) ?? "none"));
		}
	}
}
