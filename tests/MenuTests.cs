/*
 * Drives the menu, instructions and end screens through Play. It types button names, which
 * Game.Enter clicks by reflection, then checks Game.level or Engine.quit. It also compares the
 * instruction hand's sprite with the ward hand's sprite for every set of held keys.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartMenuButtonsLoadTheirLevelsOrQuit ()
	{
		// Each case reloads level 0, because a click that loads a level replaces the menu.
		foreach (var (button, level) in new[] { ("Instruct", 1), ("playGame", 2) }) {
			Play.Level (0);
			Play.Type (button);
			Assert.Equal (level, Game.level);
		}
		Play.Level (0);
		Play.Type ("exitGame");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void InstructionHandFollowsTheKeysAndButtonsLoadTheirLevels ()
	{
		Play.Level (1);
		Image hand = Play.Get<Image> ("Hand");
		Play.Type ("4 Space 0.1");
		Assert.Equal ("hands[1]", hand.sprite.name);
		Play.Type ("3 0.1");
		Assert.Equal ("bonusHands[2]", hand.sprite.name);
		Play.Type ("0.1");
		Assert.Equal ("hands[0]", hand.sprite.name);
		foreach (var (button, level) in new[] { ("Demo", 7), ("MainMenu", 0), ("playGame", 2) }) {
			Play.Level (1);
			Play.Type (button);
			Assert.Equal (level, Game.level);
		}
		Play.Level (1);
		Play.Type ("exitGame");
		Assert.True (Engine.quit);
	}

	// Both screens must show the same sprite for every shape of the hand.
	[Fact]
	public void InstructionHandShowsWhatTheWardHandShows ()
	{
		string[] keys = { "1", "2", "3", "4", "Space" };
		// Each of the 32 values is one subset of the five keys: a set bit n holds keys[n]. For
		// example, shape 5 (binary 101) holds 1 and 3.
		for (int shape = 0; shape < 32; shape++) {
			string held = "";
			for (int finger = 0; finger < 5; finger++)
				if ((shape & 1 << finger) != 0)
					held += keys [finger] + " ";
			Play.Level (1);
			Play.Type (held + "0.02");
			string shown = Play.Get<Image> ("Hand").sprite.name;
			// Loads the ward on day 6 and holds the same keys for one 0.02 s frame.
			Play.Level (2, 6);
			Play.Type (held + "0.02");
			Assert.Equal (shown, Play.Get<SpriteRenderer> ("Hand").sprite.name);
		}
	}

	[Fact]
	public void EndScreensGoBackToTheMenuOrQuit ()
	{
		for (int level = 3; level <= 6; level++) {
			Play.Level (level);
			Play.Type ("Menu");
			Assert.Equal (0, Game.level);
			Play.Level (level);
			Play.Type ("Exit");
			Assert.True (Engine.quit);
		}
	}
}
