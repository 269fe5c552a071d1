/*
 * Plays the ward through Play. Each test loads level 2 on a chosen day, waits frame by frame for
 * lines on the shared Text object, and answers with Play's sign strings. It then checks the
 * visitors' managers and dialogue rows, the heart, fade, call button, drip and bag, and the level
 * loaded at the end. Every wait goes through Play.Until, which fails once its limit passes, so
 * each limit bounds how long a step may take.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class VisitorTests
{
	[Fact]
	public void FiveDaysWithTheNurseCalledWhenTheDripNeedsIt ()
	{
		Play.Level (2);
		// Each visitor comes only once the one before has walked all the way out again.
		Dictionary<string, string> before = new Dictionary<string, string> { ["Oh my poor baby!"] = "Doc", ["Well hello there, child."] = "Mom", ["Phew."] = "Priest", ["Well, look at you!"] = "Accident" };
		List<string> gone = new List<string> ();
		// Set after Play.Level, which installs its own show. This one still adds to Play.seen, so
		// the last assertion can read it.
		Game.show = line => {
			Play.seen.Add (line);
			string who;
			// Substring(6) drops the "Text: " label that Report puts before the watched value.
			if (line.StartsWith ("Text: ") && before.TryGetValue (line.Substring (6), out who) && System.Math.Abs (GameObject.Find (who).transform.position.x) < 0.1f)
				gone.Add (who);
		};
		Play.Answer (
			"Sooo... How are you feeling?", Play.Capiche,
			"just use your hand", Play.Peace,
			"You're disgusting.", Play.Capiche,
			"So try be as nice as you can.", Play.Capiche,
			"Are you going to be okay sweetie?", Play.Capiche,
			"Can't you speak?", Play.Capiche,
			"I swear I have never felt so much pain in my life!", Play.Capiche);
		// Once the call button is down, the Point sign calls the nurse.
		Play.Until (() => Play.Get<ButtonUpDown> ("Button").downies);
		Play.Type (Play.Point);
		Play.Answer (
			" I don't want to have to look after you the whole day, I have better things to do.", Play.Capiche,
			"Would you like to join me now, as we pray to the holy father?", Play.Capiche,
			"And ask him to grant a speedy recovery.", Play.Capiche,
			"So that we can do your work, Lord ChewBoiye.", Play.Capiche);
		Play.Until (() => Play.Get<ButtonUpDown> ("Button").downies);
		Play.Type (Play.Point);
		Play.Answer (
			"WHAT?!", Play.Capiche,
			"I didn't want to hit her.", Play.Capiche,
			"When I saw her, I panicked, you know? It was instinct almost.", Play.Capiche,
			"Considering what has happened to you.", Play.Capiche);
		Play.Until (() => Play.Said == "Well, look at you!");
		Play.Until (() => Game.level == 0, 60);
		Assert.Equal (new[] { "Doc", "Mom", "Priest", "Accident" }, gone);
		// The run ends back at level 0 without ever loading level 3.
		Assert.DoesNotContain ("level 3: the end (Menu, Exit)", Play.seen);
	}

	[Fact]
	public void DoctorRevealsLinesAsksInBlueBranchesAndBringsTheNurse ()
	{
		Play.Level (2);
		Text text = Play.Get<Text> ("Text");
		// A single 0.02 s frame, enough for the first line to appear.
		Play.Type ("0.02");
		Assert.Equal ("Oh good, you're awake.", Play.Said);
		Play.Until (() => Play.Said == "Don't panic.");
		float afterShortLine = Play.Until (() => Play.Said == "You've been in an accident, but you're okay now.");
		float afterLongLine = Play.Until (() => Play.Said == "Well, I mean... You're alive.");
		// Measures the wait before each line, and requires the longer line to take 0.85 to 0.95 s
		// more than the shorter one.
		Assert.InRange (afterLongLine - afterShortLine, 0.85f, 0.95f);
		// Tab skips ahead only after a fifth of waitTime.
		Play.Type ("Tab 0.1");
		Assert.Equal ("Well, I mean... You're alive.", Play.Said);
		// After 0.4 s more, the same Tab moves the dialogue on.
		Play.Type ("0.4", "Tab 0.04");
		Assert.Equal ("This might be hard for you to hear", Play.Said);
		Assert.Equal (new Color (0, 0, 0), text.color);
		Play.Asked ("Sooo... How are you feeling?");
		// Questions use this colour, bluer than red, which is what Levels' Text watch reads as
		// blue.
		Assert.Equal (new Color (0.3f, 0.3f, 0.7f), text.color);
		Play.Type (Play.ThumbDown);
		Assert.Equal ("Hmmm.", Play.Said);
		// Right after a sign is read, the hand cannot take another.
		Assert.False (Play.Get<fingers> ("Hand").canBar);
		Play.Asked ("just use your hand, got it?");
		Play.Type (Play.Peace);
		CharactersInOut people = Play.Get<CharactersInOut> ("GameController");
		Play.Until (() => people.walkNurse);
		Assert.Equal ("Nurse: Oh.", Play.Said);
		Play.Asked ("You're disgusting.");
		// The nurse stands beyond x 8 while the doctor asks.
		Assert.True (GameObject.Find ("Nurse").transform.position.x > 8);
		Play.Type (Play.Rock);
		Assert.Equal (10, Play.Get<DocManager> ("Doc").sayWhat);
		Play.Until (() => people.walkNurse);
		Assert.Equal ("Nurse: Sympathetic Shmympathetic.", Play.Said);
		Play.Until (() => Play.Get<NurseManager> ("Nurse").whichTalk == 1);
		Assert.False (Play.Get<NurseManager> ("Nurse").inRoom);
	}

	// Capiche, thumbs down, zap, rock and peace pick slots 2 to 6 of the row, for every visitor.
	[Fact]
	public void EachSignPicksItsSlotOfTheRow ()
	{
		string[] signs = { Play.Capiche, Play.ThumbDown, Play.Zap, Play.Rock, Play.Peace };
		// Each visitor's day, paired with readers for its manager's sayWhat and its dialogue rows.
		// The nurse is tested on day 6.
		var visitors = new (int days, System.Func<int> sayWhat, System.Func<string[][]> rows)[] {
			(1, () => Play.Get<DocManager> ("Doc").sayWhat, () => Play.Get<Dialogue> ("Doc").jaggedArray),
			(2, () => Play.Get<momManager> ("Mom").sayWhat, () => Play.Get<MomDialogue> ("Mom").jaggedArray),
			(3, () => Play.Get<PriestManager> ("Priest").sayWhat, () => Play.Get<PriestDialogue> ("Priest").jaggedArray),
			(4, () => Play.Get<AccidentManager> ("Accident").sayWhat, () => Play.Get<AccidentDialogue> ("Accident").jaggedArray),
			(6, () => Play.Get<NurseManager> ("Nurse").sayWhat, () => Play.Get<NurseDialogue1> ("Nurse").jaggedArray),
		};
		foreach (var visitor in visitors) {
			for (int sign = 0; sign < 5; sign++) {
				Play.Level (2, visitor.days);
				// Replaces the 0.5 that Levels gives the slider before any frame runs.
				Play.Get<Scrollbar> ("Text Speed").value = 0.05f;
				if (visitor.days == 6) {
					// Called as the hand calls her, after her first visit with the doctor.
					Play.Get<NurseManager> ("Nurse").whichTalk = 1;
					Play.Get<CharactersInOut> ("GameController").walkNurse = true;
				}
				Play.Until (() => Play.Get<fingers> ("Hand").canBar);
				Play.Type (signs [sign]);
				// Sign n expects the number in row 0, slot 2 + n. For example, Capiche expects
				// jaggedArray[0][2].
				Assert.Equal (int.Parse (visitor.rows () [0] [2 + sign]), visitor.sayWhat ());
			}
		}
	}

	[Fact]
	public void MotherAnsweredRudelyDiesWithASlowFadeToLevel5 ()
	{
		Play.Level (2, 2);
		Play.Asked ("Are you going to be okay sweetie?");
		Play.Type (Play.Zap);
		Assert.Equal ("Oh my goodness!", Play.Said);
		Play.Answer (
			"What do you have to say for yourself?", Play.Zap,
			"Well, what do you have to say for yourself!?", Play.Zap);
		Play.Until (() => Play.Said == " you're adopted.");
		Beep heart = Play.Get<Beep> ("Heart");
		Play.Until (() => Play.Get<fade> ("Fade").fadeOut);
		float bleepSpeed = heart.bleepSpeed;
		// A lone number waits with no key held. A slow fade must raise bleepSpeed here, while the
		// priest's fast fade lowers it.
		Play.Type ("5");
		Assert.True (heart.bleepSpeed > bleepSpeed);
		// The level must load within 6 s of the fade starting.
		Play.Until (() => Game.level == 5, 6);
	}

	[Fact]
	public void PriestAnsweredWithRocksDiesWithAFastFadeToLevel6 ()
	{
		Play.Level (2, 3);
		Play.Answer (
			"Would you like to join me now, as we pray to the holy father?", Play.Rock,
			"Otherwise, I'm not sure what will happen to you.", Play.Rock);
		Play.Until (() => Play.Said == "Vestibulu@m commodo, tortor sed ele2ifend malesuada!");
		Play.Until (() => Play.Get<fade> ("Fade").fadeOut);
		Beep heart = Play.Get<Beep> ("Heart");
		float bleepSpeed = heart.bleepSpeed;
		Play.Type ("5");
		Assert.True (heart.bleepSpeed < bleepSpeed);
		Play.Until (() => Game.level == 6, 6);
	}

	[Fact]
	public void TruckDriverDiesToLevel4OrWalksOutOnALeaveRow ()
	{
		Play.Level (2, 4);
		Play.Answer (
			"I didn't want to hit her.", Play.Zap,
			"What more could I do?", Play.Zap,
			"To be degraded by a little punk-ass bitch in a body cast!", Play.Zap);
		Play.Until (() => Play.Said == "I'm going to finish the job!");
		// The driver's death must reach level 4 within 20 s.
		Play.Until (() => Game.level == 4, 20);

		Play.Level (2, 4);
		Play.Answer (
			"I didn't want to hit her.", Play.Capiche,
			"When I saw her, I panicked, you know? It was instinct almost.", Play.Capiche,
			"Considering what has happened to you.", Play.Capiche);
		// An empty Text marks the end of his lines.
		Play.Until (() => Play.Said == "");
		CharactersInOut people = Play.Get<CharactersInOut> ("GameController");
		Assert.True (people.walkAccident && people.accidentRight);
		// The walk out must end within 11 s, back near x 0.
		Play.Until (() => !people.walkAccident, 11);
		Assert.InRange (GameObject.Find ("Accident").transform.position.x, -0.1f, 0.1f);
	}

	[Fact]
	public void ClosingDoctorSaysHisLinesAsWrittenThenFadesOutAlive ()
	{
		Play.Level (2, 5);
		Play.Type ("0.02");
		// The closing lines are stored as one string split by '|'.
		string[] lines = Play.Get<EndDocDialogue> ("EndDoc").jaggedArray [0] [0].Split ('|');
		Beep heart = Play.Get<Beep> ("Heart");
		float bleepSpeed = heart.bleepSpeed;
		Play.Until (() => Play.Get<fade> ("Fade").fadeOut, 60);
		Assert.False (Play.Get<fade> ("Fade").die);
		Assert.Equal (bleepSpeed, heart.bleepSpeed);
		// Report shows only a non-empty value that differs from the last one, so this equality
		// needs no empty line and no line repeated straight after itself.
		Assert.Equal (lines, Play.seen.Where (line => line.StartsWith ("Text: ")).Select (line => line.Substring (6)));
		Play.Until (() => Game.level == 0, 11);
	}

	[Fact]
	public void NurseCalledTwiceRefillsTheDripAndThenNoLonger ()
	{
		// The room as the mother leaves it on day 2, and the nurse as the doctor's day leaves her.
		Play.Level (2, 2);
		// Sets the flags that the earlier days would leave, so the test can start mid-game.
		Play.Get<CharactersInOut> ("GameController").activePeep = true;
		NurseManager nurse = Play.Get<NurseManager> ("Nurse");
		nurse.whichTalk = 1;
		ButtonUpDown button = Play.Get<ButtonUpDown> ("Button");
		Play.Until (() => button.downies);
		Assert.True (button.transform.position.y <= 0.98f);
		Transform drip = GameObject.Find ("Drip").transform, wee = GameObject.Find ("Wee").transform;
		// The drip is set to a quarter of its height and the bag to 3 of 4.3.
		drip.localScale = new Vector3 (1, 1, 1);
		wee.localScale = new Vector3 (1, 3, 1);
		// Two short holds do not add up to the 0.6 s a call takes.
		Play.Type ("1 2 3 Space 0.4", "0.1", "1 2 3 Space 0.4");
		Assert.False (Play.Get<CharactersInOut> ("GameController").walkNurse);
		Play.Type (Play.Point);
		// While the call registers, the hand shows hands[6] and the button shows button[1].
		Assert.Equal ("hands[6]", Play.Get<SpriteRenderer> ("Hand").sprite.name);
		Assert.Equal ("button[1]", button.GetComponent<SpriteRenderer> ().sprite.name);
		Play.Asked (" I don't want to have to look after you the whole day, I have better things to do.");
		Play.Type (Play.Peace);
		Assert.Equal ("Peace?", Play.Said);
		Play.Until (() => Play.Said == "");
		// The nurse's visit refills the drip to 4 and brings the bag down to 0.2.
		Assert.Equal (4, drip.localScale.y, 0.01f);
		Assert.Equal (0.2f, wee.localScale.y, 0.01f);
		Play.Until (() => nurse.whichTalk == 2);
		// Her visit takes no day: day 3 comes back, and the button with it.
		Play.Until (() => button.downies);
		Assert.Equal (3, Play.Get<CharactersInOut> ("GameController").days);
		Play.Type (Play.Point);
		Play.Asked ("WHAT?!");
		Play.Type (Play.ThumbDown);
		Play.Until (() => nurse.whichTalk == 3);
		// ThumbDown leads her to sayWhat 8.
		Assert.Equal (8, nurse.sayWhat);
		// Waits 3 s, then signs Point again. The button stays at rest and the nurse does not come.
		Play.Type ("3", Play.Point);
		Assert.Equal (3.6f, button.transform.position.y, 0.05f);
		Assert.False (Play.Get<CharactersInOut> ("GameController").walkNurse);
	}
}
