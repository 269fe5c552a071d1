using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs frames of one fixed length, loads the level that LoadLevel asks for at the end of the
/// frame, and shows what the player would see change.
/// </summary>
public static class Game
{
	public const float frameLength = 0.02f;
	public static int level;
	public static System.Action<string> show = System.Console.WriteLine;

	static readonly List<KeyValuePair<string, System.Func<string>>> watched = new List<KeyValuePair<string, System.Func<string>>> ();
	static readonly Dictionary<string, string> seen = new Dictionary<string, string> ();

	public static void Load (int index)
	{
		Engine.Clear ();
		watched.Clear ();
		seen.Clear ();
		level = index;
		show ("level " + index + ": " + Levels.Build (index));
	}

	/// <summary>Shows, from now on, each new value that read gives.</summary>
	public static void Watch (string label, System.Func<string> read)
	{
		watched.Add (new KeyValuePair<string, System.Func<string>> (label, read));
		seen [label] = read ();
	}

	public static void Run (float seconds)
	{
		int frames = (int)System.Math.Round (seconds / frameLength);
		for (int i = 0; i < frames && !Engine.quit; i++) {
			Engine.Frame (frameLength);
			Report ();
		}
	}

	static void Report ()
	{
		if (Engine.levelAsked.HasValue) {
			Load (Engine.levelAsked.Value);
			return;
		}
		foreach (KeyValuePair<string, System.Func<string>> watch in watched) {
			string value = watch.Value ();
			string before;
			seen.TryGetValue (watch.Key, out before);
			if (value != before && !string.IsNullOrEmpty (value))
				show (watch.Key + ": " + value);
			seen [watch.Key] = value;
		}
	}

	/// <summary>
	/// One typed line: key names then seconds holds those keys that long, a number alone waits with
	/// no key held, a slider's name then a value sets that slider, and a word naming a public method
	/// of a behaviour in the level calls it, as a clicked button would.
	/// </summary>
	public static void Enter (string line)
	{
		string[] words = line.Split (new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		float seconds;
		if (float.TryParse (words [words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			GameObject named = GameObject.Find (string.Join (" ", words, 0, words.Length - 1));
			Scrollbar slider = named == null ? null : named.GetComponent<Scrollbar> ();
			if (slider != null) {
				// As dragging it would, within the scrollbar's 0 to 1.
				slider.value = System.Math.Clamp (seconds, 0, 1);
				return;
			}
			List<KeyCode> keys = new List<KeyCode> ();
			for (int i = 0; i < words.Length - 1; i++) {
				KeyCode key;
				string name = char.IsDigit (words [i] [0]) ? "Alpha" + words [i] : words [i];
				if (System.Enum.TryParse (name, true, out key) && System.Enum.IsDefined (key))
					keys.Add (key);
				else
					show ("no key named " + words [i]);
			}
			Engine.Hold (keys.ToArray ());
			Run (seconds);
		} else if (words.Length == 1 && Click (words [0])) {
			Report ();
		} else {
			show ("no key, wait or button in: " + line);
		}
	}

	static bool Click (string name)
	{
		foreach (MonoBehaviour behaviour in Engine.Behaviours ()) {
			MethodInfo method = behaviour.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, System.Type.EmptyTypes);
			if (method != null) {
				method.Invoke (behaviour, null);
				return true;
			}
		}
		return false;
	}
}
