// The console host: loads MainMenu, then reads one command a line and does what Unity's player
// would: runs frames, delivers clicks, touches, joystick axes and keys.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Heyzap;
using UnityEngine;

public static class Program {

	/// <summary>
	/// Loads MainMenu before reading any command, so commands have objects to act on. The loop ends
	/// at end of input or once Application.Quit sets Engine.quit.
	/// </summary>
	public static void Main () {
		Scenes.Load ("MainMenu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	/// <summary>
	/// One command: frames N, send OBJ METHOD [OTHER], axis NAME VALUE, key NAME down|up, close ad, anim OBJ STATE, show OBJ.
	/// </summary>
	public static void Run (string line) {
		// A null separator splits on any whitespace, and RemoveEmptyEntries drops the gaps between
		// repeated spaces. A blank line or one starting with # does nothing.
		string[] words = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith ("#")) {
			return;
		}
		// The key joins the verb and the word count, so "frames 5" becomes "frames/2". A wrong
		// count, or an argument that fails to parse, falls through to "unknown command".
		string command = words[0] + "/" + words.Length;
		int frames;
		float value;
		if (command == "frames/2" && int.TryParse (words[1], out frames)) {
			// Stops before N frames if a frame quits the game.
			for (; frames > 0 && !Engine.quit; frames--) {
				Engine.Step ();
			}
		} else if (command == "axis/3" && float.TryParse (words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out value)) {
			ETCInput.SetAxis (words[1], value);
		} else if (command == "key/3" && Enum.IsDefined (typeof (KeyCode), words[1]) && (words[2] == "down" || words[2] == "up")) {
			KeyCode key = (KeyCode)Enum.Parse (typeof (KeyCode), words[1]);
			if (words[2] == "down") {
				Input.held.Add (key);
			} else {
				Input.held.Remove (key);
			}
		} else if (command == "close/2" && words[1] == "ad") {
			HZIncentivizedAd.Close ();
		} else if (command == "send/3" || command == "send/4" || command == "anim/3" || command == "show/2") {
			// For three-word commands other is target itself, so the null check then only concerns
			// target. With four words, other is the object touching target.
			GameObject target = Scenes.Find (words[1]), other = words.Length == 4 ? Scenes.Find (words[3]) : target;
			if (target == null || other == null) {
				Console.WriteLine ("no object named " + (target == null ? words[1] : words[3]));
			} else if (words[0] == "show") {
				Show (target);
			} else if (words[0] == "anim") {
				if (target.GetComponent<Animator> () == null) {
					Console.WriteLine (words[1] + " has no animator");
				} else {
					// Play sets the state and runs OnStateEnter of any behaviour registered under
					// that state name.
					target.GetComponent<Animator> ().Play (words[2]);
				}
			} else if (words.Length == 4) {
				// A four-word send is a physics message, delivered by Touch only when both objects
				// are active with enabled colliders.
				if (!Engine.Touch (target, words[2], other)) {
					Console.WriteLine ("no contact: " + words[3] + " and " + words[1] + " need to be active with their colliders on");
				}
			} else if (!target.activeInHierarchy) {
				Console.WriteLine (words[1] + " is inactive");
			} else {
				target.SendMessage (words[2]);
			}
		} else {
			Console.WriteLine ("unknown command: " + line.Trim ());
		}
	}

	/// <summary>
	/// Prints each component's public instance fields and non-indexed properties, skipping those
	/// declared on Component and Object, such as gameObject, transform and name.
	/// </summary>
	static void Show (GameObject target) {
		Console.WriteLine (target.name + " active=" + target.activeSelf + " position=" + target.transform.position);
		foreach (Component component in target.GetComponents<Component> ()) {
			Type type = component.GetType ();
			var values = type.GetFields (BindingFlags.Public | BindingFlags.Instance).Cast<MemberInfo> ()
				.Concat (type.GetProperties (BindingFlags.Public | BindingFlags.Instance).Where (p => p.GetIndexParameters ().Length == 0))
				.Where (m => m.DeclaringType != typeof (Component) && m.DeclaringType != typeof (UnityEngine.Object))
				.Select (m => m.Name + "=" + Text (m is FieldInfo ? ((FieldInfo)m).GetValue (component) : ((PropertyInfo)m).GetValue (component)));
			Console.WriteLine ("  " + type.Name + ": " + string.Join (" ", values));
		}
	}

	/// <summary>
	/// Works recursively: a dictionary prints as {key:value, ...}, any other enumerable except
	/// string as [a, b], and scalars in invariant culture, so 1.5 never prints as 1,5.
	/// </summary>
	static string Text (object value) {
		if (value is IDictionary) {
			return "{" + string.Join (", ", ((IDictionary)value).Keys.Cast<object> ().Select (k => k + ":" + Text (((IDictionary)value)[k]))) + "}";
		}
		if (value is IEnumerable && !(value is string)) {
			return "[" + string.Join (", ", ((IEnumerable)value).Cast<object> ().Select (Text)) + "]";
		}
		return value == null ? "null" : Convert.ToString (value, CultureInfo.InvariantCulture);
	}
}
