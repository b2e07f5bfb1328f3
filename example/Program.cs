using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the scenes the game loads by name, and turns each line of
/// standard input into a frame of input. What the game shows or plays comes out as lines.
/// </summary>
public static class Program {
	public static void Main(string[] args) {
		Open(args.Length > 0 ? args[0] : "start");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Command(line);
		}
	}

	/// <summary>Launches the game at the scene and runs its first frame without input.</summary>
	public static void Open(string scene) {
		Engine.sceneBuilder = Build;
		Engine.Launch(scene);
		Engine.Frame();
	}

	/// <summary>click X Y, key NAME, mouse DY or wait SECONDS; anything else is a frame without input.</summary>
	public static void Command(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		if (verb == "click") {
			Engine.Frame(click: new Vector3(Number(words[1]) * Screen.width, Number(words[2]) * Screen.height, 0));
		} else if (verb == "key") {
			Engine.Frame(key: Enum.Parse<KeyCode>(words[1]));
		} else if (verb == "mouse") {
			Engine.Frame(mouseY: Number(words[1]));
		} else if (verb == "wait") {
			for (int frames = (int)Math.Round(Number(words[1]) * 60); frames > 0 && !Engine.quit; frames--) {
				Engine.Frame();
			}
		} else {
			Engine.Frame();
		}
	}

	private static float Number(string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>The scenes are not written: each holds its scripts, by the names the game loads.</summary>
	private static void Build(string scene) {
		if (scene == "menu" || scene == "menu_eng") {
			Add(typeof(Main));
		} else if (scene == "options") {
			Add(typeof(Option));
		} else if (scene == "11") {
			Add(typeof(PlayInterface));
			((MouseLook)Add(typeof(MouseLook))).axes = MouseLook.RotationAxes.MouseY;
		} else {
			Type script = typeof(Main).Assembly.GetType(scene);
			if (script != null && script.IsSubclassOf(typeof(MonoBehaviour))) {
				Add(script);
			}
		}
	}

	/// <summary>Each public field of component type gets that component on an object named after the field.</summary>
	private static Component Add(Type script) {
		Component added = new GameObject(script.Name).AddComponent(script);
		foreach (FieldInfo field in script.GetFields()) {
			if (field.FieldType.IsSubclassOf(typeof(Component))) {
				GameObject wired = GameObject.Find(field.Name);
				field.SetValue(added, wired.GetComponent(field.FieldType) ?? wired.AddComponent(field.FieldType));
			}
		}
		return added;
	}
}
