/*
 * Tests one level by loading it through Play.Level, driving it with timed Play.Type scripts and
 * Play.Until waits, then checking sprites, public flags, fade state, played clips and Game.level.
 * The hand tests read the five sign flags by reflection, so a single loop covers every sign.
 * Engine.played, Game.level, Time.timeScale and AudioListener.volume are static, so each check
 * reads state that the level just set.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WardTests
{
	[Fact]
	public void SignHeldWhileAskedFillsTheBarAndSetsItsFlagOnly ()
	{
		// Each tuple pairs a key chord with the flag it should set and the sprite it should show.
		foreach (var (sign, flag, sprite) in new[] { ("4 Space", "capiche", "hands[1]"), ("1 2 3 4", "thumbDown", "hands[2]"), ("1 2 4 Space", "zap", "hands[3]"), ("2 3", "rock", "hands[4]"), ("1 2 Space", "peace", "hands[5]") }) {
			Play.Level (2, 6);
			fingers hand = Play.Get<fingers> ("Hand");
			hand.canBar = true;
			// After 0.8 s the sprite already matches, but the bar's y scale is still negative and
			// the flag is still false.
			Play.Type (sign + " 0.8");
			Assert.Equal (sprite, hand.GetComponent<SpriteRenderer> ().sprite.name);
			Assert.True (hand.bar.transform.localScale.y < 0);
			Assert.False ((bool)typeof(fingers).GetField (flag).GetValue (hand));
			Play.Type (sign + " 0.3");
			// Typing the same chord for another 0.3 s sets the flag. Filtering all five flags and
			// comparing the result to a one-element array proves that only this flag is set.
			Assert.Equal (new[] { flag }, new[] { "capiche", "thumbDown", "zap", "rock", "peace" }.Where (f => (bool)typeof(fingers).GetField (f).GetValue (hand)));
		}

		// No one asks: nothing is set.
		Play.Level (2, 6);
		fingers idle = Play.Get<fingers> ("Hand");
		// canBar is false here, so holding the chord for 2 s leaves the bar's y scale at 0.
		Play.Type ("4 Space 2");
		Assert.False (idle.capiche);
		Assert.Equal (0, idle.bar.transform.localScale.y);

		// Another shape shows its bonus sprite and sets nothing.
		idle.canBar = true;
		// This chord is not in the table above, so it only swaps the sprite.
		Play.Type ("1 3 2");
		Assert.Equal ("bonusHands[6]", idle.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.False (idle.capiche || idle.thumbDown || idle.zap || idle.rock || idle.peace);
	}

	[Fact]
	public void SignIsLatchedAtFirstAndAChangeDrainsTheBarBeforeTheNewSignCounts ()
	{
		Play.Level (2, 6);
		fingers hand = Play.Get<fingers> ("Hand");
		hand.canBar = true;
		// For waitReturn the shown sign stays, though the keys are let go.
		Play.Type ("4 Space 0.2", "0.06");
		Assert.Equal ("hands[1]", hand.GetComponent<SpriteRenderer> ().sprite.name);
		// The chord is held for 0.6 s and then switched to peace for 1 s, yet neither flag is set.
		// The 0.7 s that follows is what finally sets peace.
		Play.Type ("4 Space 0.6", "1 2 Space 1");
		Assert.False (hand.capiche || hand.peace);
		Play.Type ("1 2 Space 0.7");
		Assert.True (hand.peace);
		Assert.False (hand.capiche);
	}

	[Fact]
	public void EmptyDripOrFullBagFadesToLevel3 ()
	{
		foreach (string bag in new[] { "Drip", "Wee" }) {
			Play.Level (2, 6);
			Play.Type ("0.02");
			Transform left = GameObject.Find (bag).transform;
			// A y scale of 0.01 on Drip or 4.29 on Wee each trigger the fade-out with die set.
			left.localScale = new Vector3 (1, bag == "Drip" ? 0.01f : 4.29f, 1);
			// The second argument to Until bounds how long it waits.
			Play.Until (() => Play.Get<fade> ("Fade").fadeOut, 3);
			Assert.True (Play.Get<fade> ("Fade").die);
			Play.Until (() => Game.level == 3, 16);
		}
	}

	[Fact]
	public void HeartBeepsOnFrame5AndFlatLinesOnceInAFastDeath ()
	{
		Play.Level (2, 6);
		Beep heart = Play.Get<Beep> ("Heart");
		SpriteRenderer shown = heart.GetComponent<SpriteRenderer> ();
		Play.Type ("0.16");
		Assert.Equal ("bleepy[1]", shown.sprite.name);
		Play.Until (() => shown.sprite.name == "bleepy[4]", 1);
		// No beep clip plays before frame 5.
		Assert.DoesNotContain (Engine.played, clip => clip.name == "audi[0]");
		Play.Until (() => shown.sprite.name == "bleepy[5]", 1);
		Assert.Equal ("audi[0]", Engine.played.Last ().name);

		// As the priest's and the truck driver's "die" rows set it.
		fade fade = Play.Get<fade> ("Fade");
		fade.die = true;
		fade.fast = true;
		fade.fadeOut = true;
		Play.Until (() => shown.sprite.name.StartsWith ("flat"), 15);
		// The flat line appears once bleepSpeed has dropped below speedToFlatLine.
		Assert.True (heart.bleepSpeed < heart.speedToFlatLine);
		Play.Type ("2");
		// Over 2 more seconds the flat-line clip plays exactly once, and the level does not
		// change.
		Assert.Single (Engine.played, clip => clip.name == "audi[1]");
		Assert.Equal (2, Game.level);
	}

	[Fact]
	public void FadeComesInAtTheStartAndLoadsItsSceneOnceOpaque ()
	{
		Play.Level (2, 6);
		fade fade = Play.Get<fade> ("Fade");
		Play.Type ("1");
		// One second in, the fade-in has reached an alpha of about 0.8.
		Assert.Equal (0.8f, fade.GetComponent<SpriteRenderer> ().color.a, 0.01f);
		Play.Until (() => !fade.fadeIn, 5);
		fade.die = false;
		fade.whichScene = 5;
		fade.fadeOut = true;
		// After 9.8 s the fade is almost opaque, but scene 5 has not loaded yet. It loads within
		// the next second.
		Play.Type ("9.8");
		Assert.Equal (2, Game.level);
		Assert.True (fade.GetComponent<SpriteRenderer> ().color.a > 0.95f);
		Play.Until (() => Game.level == 5, 1);
	}

	[Fact]
	public void SpeechImageShowsOnlyWhileTheTextHoldsALine ()
	{
		Play.Level (2, 5);
		GameObject speech = Play.Get<LookForText> ("Text").image;
		Play.Type ("0.02");
		Assert.True (speech.active);
		Play.Until (() => Play.Said == "", 60);
		Play.Type ("0.02");
		Assert.False (speech.active);
	}

	[Fact]
	public void SlidersSetEveryVisitorsWaitTimeAndTheVolume ()
	{
		Play.Level (2, 6);
		Play.Type ("Text Speed 0.25", "Volume 0.3", "0.02");
		// A text speed of 0.25 gives every visitor manager a waitTime of 1.
		Assert.Equal (new[] { 1f, 1f, 1f, 1f, 1f, 1f }, new[] { Play.Get<DocManager> ("Doc").waitTime, Play.Get<EndDocManager> ("EndDoc").waitTime, Play.Get<NurseManager> ("Nurse").waitTime, Play.Get<momManager> ("Mom").waitTime, Play.Get<PriestManager> ("Priest").waitTime, Play.Get<AccidentManager> ("Accident").waitTime });
		Assert.Equal (0.3f, AudioListener.volume);
	}

	[Fact]
	public void EscapePausesEverythingUntilEscapeOrCont ()
	{
		Play.Level (2);
		CharactersInOut people = Play.Get<CharactersInOut> ("GameController");
		GameObject panel = Play.Get<escape> ("Pause").EueEye;
		Play.Type ("0.02", "Escape 0.02");
		Assert.True (panel.active);
		Assert.False (people.enabled);
		Assert.Equal (0, Time.timeScale);
		float x = GameObject.Find ("Doc").transform.position.x;
		// Time.timeScale is 0, so five seconds pass with the first line still shown and Doc not
		// moving.
		Play.Type ("5");
		Assert.Equal ("Oh good, you're awake.", Play.Said);
		Assert.Equal (x, GameObject.Find ("Doc").transform.position.x);
		Play.Type ("Escape 0.02");
		Assert.False (panel.active);
		Assert.True (people.enabled);
		// The "cont" control also closes the panel and restores timeScale to 1.
		Play.Type ("0.02", "Escape 0.02", "cont", "0.02");
		Assert.Equal (1, Time.timeScale);
		Assert.False (panel.active);
	}
}
