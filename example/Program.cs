using UnityEngine;

/// <summary>
/// Plays the engine's part: loads level 0, then reads the player's hand and clicks from standard
/// input a line at a time, until Quit or the end of the input.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Game.Load (0);
		string line;
		while (!Engine.quit && (line = System.Console.ReadLine ()) != null)
			Game.Enter (line);
		if (Engine.quit)
			Game.show ("quit");
	}
}
