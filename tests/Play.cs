using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Builds a level through the start program's scene code and plays it on typed lines.</summary>
static class Play
{
	public const string Capiche = "4 Space 1.5", ThumbDown = "1 2 3 4 1.5", Zap = "1 2 4 Space 1.5", Rock = "2 3 1.5", Peace = "1 2 Space 1.5", Point = "1 2 3 Space 1";
	public static readonly List<string> seen = new List<string> ();

	/// <summary>Loads the level; in the ward, days picks whose day it is.</summary>
	public static void Level (int index, int days = 1)
	{
		Time.timeScale = 1;
		Engine.Hold ();
		seen.Clear ();
		Game.show = seen.Add;
		Game.Load (index);
		if (index == 2)
			Get<CharactersInOut> ("GameController").days = days;
	}

	public static void Type (params string[] lines)
	{
		foreach (string line in lines)
			Game.Enter (line);
	}

	/// <summary>Runs frames with no key held until done, and gives the seconds that took.</summary>
	public static float Until (System.Func<bool> done, float most = 120)
	{
		Engine.Hold ();
		float waited = 0;
		while (!done ()) {
			Assert.True (waited < most, "still waiting after " + most + " s");
			Game.Run (Game.frameLength);
			waited += Game.frameLength;
		}
		return waited;
	}

	/// <summary>Waits until the Text shows line, then waits for the visitor to ask.</summary>
	public static void Asked (string line)
	{
		Until (() => Said == line);
		Until (() => Get<fingers> ("Hand").canBar);
	}

	/// <summary>Answers each question, given with its sign, once the visitor asks it.</summary>
	public static void Answer (params string[] questionsAndSigns)
	{
		for (int i = 0; i < questionsAndSigns.Length; i += 2) {
			Asked (questionsAndSigns [i]);
			Type (questionsAndSigns [i + 1]);
		}
	}

	public static T Get<T> (string name)
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static string Said {
		get { return Get<Text> ("Text").text; }
	}
}
