using System;
using System.IO;
using UnityEngine;
using Xunit;

// All tests share the engine stand-in's static state: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the example host, as a player would, and reads what it says.</summary>
public abstract class Scenes {
	private StringWriter output = new StringWriter();

	/// <summary>A new run at the scene, with PlayerPrefs saved as KEY=VALUE words beforehand.</summary>
	protected string Open(string scene, string prefs = "") {
		File.WriteAllText(PlayerPrefs.file, prefs);
		Global.isPlaying = true;
		Console.SetOut(output);
		Program.Open(scene);
		return Said();
	}

	protected string Do(params string[] commands) {
		foreach (string command in commands) {
			Program.Command(command);
		}
		return Said();
	}

	private string Said() {
		string said = output.ToString();
		output.GetStringBuilder().Clear();
		return said;
	}
}
