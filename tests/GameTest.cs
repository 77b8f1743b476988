using System;
using System.IO;
using System.Text.RegularExpressions;
using Heyzap;
using UnityEngine;
using Xunit;

// The frame loop, PlayerPrefs and the ad stand-ins are shared: one case at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Opens a scene as the program does and drives it with the program's commands.
/// </summary>
public abstract class GameTest {
	readonly StringWriter output = new StringWriter ();

	protected void Open (string scene) {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.pause = false;
		Input.held.Clear ();
		Engine.quit = false;
		playgame.isGdprConsentGiven = false;
		HeyzapAds.consent = false;
		Console.SetOut (output);
		Scenes.Load (scene);
		Do ("axis Horizontal 0", "axis Vertical 0");
	}

	protected static void Do (params string[] commands) {
		foreach (string command in commands) {
			Program.Run (command);
		}
	}

	protected static void Repeat (int times, string command) {
		for (int i = 0; i < times; i++) {
			Program.Run (command);
		}
	}

	protected static GameObject Get (string name) {
		return Scenes.Find (name);
	}

	protected static T Get<T> (string name) where T : class {
		return Scenes.Find (name).GetComponent<T> ();
	}

	protected static bool Active (string name) {
		return Scenes.Find (name).activeSelf;
	}

	/// <summary>What the program printed.</summary>
	protected string Said {
		get { return output.ToString (); }
	}

	protected int Count (string text) {
		return Regex.Matches (Said, Regex.Escape (text)).Count;
	}
}
