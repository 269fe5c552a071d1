/*
 * Game.Load calls Build only after Engine.Clear, so each build starts from an empty level and its
 * Game.Watch calls replace the previous level's. Build picks the layout by index and returns the
 * text that Load shows. Index 2 goes to Ward, which creates the controller with the six visitors
 * as its children, plus the hand, call button, Text, speech bubble, heart, fade, drip, bag, two
 * sliders and pause panel, and then wires them into one another's fields. Each Watch reads a value
 * that a frame may change, and Game.Report shows it when it differs from the last read and is not
 * empty.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Creates each level's objects and fills the scripts' fields, as a Unity scene would. The art is
/// blank placeholders named after their field and index, so the output can say which is shown.
/// </summary>
public static class Levels
{
	/// <summary>Builds the level and says what it is.</summary>
	public static string Build (int index)
	{
		// Indexes 3 to 6 share one end screen. Any other index, such as the 7 that the Demo button
		// loads in the tests, falls to default and builds nothing.
		switch (index) {
		case 0:
			// Create builds each listed component with Activator and attaches it, so GetComponent
			// can fetch the script back to fill its fields.
			GameObject menu = Engine.Create ("Start Menu", null, typeof(startmenuScript));
			startmenuScript start = menu.GetComponent<startmenuScript> ();
			start.playText = Button ("Play");
			start.exittext = Button ("Exit");
			start.instructtext = Button ("Instructions");
			return "the start menu (playGame, Instruct, exitGame)";
		case 1:
			GameObject instructions = Engine.Create ("Instructions", null, typeof(instrucMenuScript));
			instrucMenuScript buttons = instructions.GetComponent<instrucMenuScript> ();
			buttons.playText = Button ("Play");
			buttons.exittext = Button ("Exit");
			buttons.MainMenutext = Button ("Main Menu");
			// Components attach in the order given, so the Image comes before the script, and
			// GetComponent<Image> returns that Image.
			GameObject hand = Engine.Create ("Hand", null, typeof(Image), typeof(handInstructions));
			hand.GetComponent<handInstructions> ().hands = Named<Sprite> ("hands", 7);
			hand.GetComponent<handInstructions> ().bonusHands = Named<Sprite> ("bonusHands", 24);
			Image image = hand.GetComponent<Image> ();
			// A missing sprite reads as null, and Report never shows a null or empty value, so the
			// hand appears in the output only once a sprite is set.
			Game.Watch ("hand", () => image.sprite == null ? null : image.sprite.name);
			return "the instructions (playGame, MainMenu, Demo, exitGame)";
		case 2:
			Ward ();
			return "the ward";
		case 3:
		case 4:
		case 5:
		case 6:
			Engine.Create ("End Screen", null, typeof(applicationManager));
			return "the end (Menu, Exit)";
		default:
			return "the Demo; nothing in the scripts says what it holds, so it holds nothing of the game's to run";
		}
	}

	/// <summary>
	/// Fields are filled only after every object exists, because several fields point to objects
	/// that are created later in this method.
	/// </summary>
	static void Ward ()
	{
		// The tag is set after Create, which leaves every object Untagged, so
		// FindGameObjectWithTag("GameController") can find this object.
		GameObject controller = Engine.Create ("GameController", null, typeof(CharactersInOut), typeof(AudioSource));
		controller.tag = "GameController";
		// Each visitor is a child of the controller, so GetComponentInChildren on the controller
		// reaches them in this creation order: Doc, EndDoc, Nurse, Mom, Priest, Accident.
		GameObject doc = Engine.Create ("Doc", controller, typeof(DocManager), typeof(Dialogue), typeof(AudioSource));
		GameObject endDoc = Engine.Create ("EndDoc", controller, typeof(EndDocManager), typeof(EndDocDialogue));
		GameObject nurse = Engine.Create ("Nurse", controller, typeof(NurseManager), typeof(NurseDialogue1), typeof(AudioSource));
		GameObject mom = Engine.Create ("Mom", controller, typeof(momManager), typeof(MomDialogue), typeof(AudioSource));
		GameObject priest = Engine.Create ("Priest", controller, typeof(PriestManager), typeof(PriestDialogue), typeof(AudioSource));
		GameObject accident = Engine.Create ("Accident", controller, typeof(AccidentManager), typeof(AccidentDialogue), typeof(AudioSource));
		CharactersInOut people = controller.GetComponent<CharactersInOut> ();
		people.Doc = doc;
		people.endDoc = endDoc;
		people.Nurse = nurse;
		people.Mom = mom;
		people.Priest = priest;
		people.Accident = accident;
		// Above the doctor's 10 s walk out, so that he is gone before day 2 begins.
		people.countTo = 12;
		doc.GetComponent<DocManager> ().voice = Named<AudioClip> ("voice", 2);

		// Every visitor manager created below gets this same hand and the same Text object.
		GameObject hand = Engine.Create ("Hand", null, typeof(fingers), typeof(SpriteRenderer), typeof(AudioSource));
		fingers signs = hand.GetComponent<fingers> ();
		signs.hands = Named<Sprite> ("hands", 7);
		signs.bonusHands = Named<Sprite> ("bonusHands", 24);
		signs.button = Named<Sprite> ("button", 2);
		// Bare objects that hold only their Transform.
		signs.bar = Engine.Create ("Bar", null);
		signs.realBar = Engine.Create ("Real Bar", null);
		// A sign held for about a second counts.
		signs.reactionTime = 0.5f;
		signs.waitReturn = 0.3f;
		signs.waitBarFill = 1;
		GameObject button = Engine.Create ("Button", hand, typeof(SpriteRenderer), typeof(ButtonUpDown));
		// The call button's resting height. The tests expect it back at 3.6 after a call, and at
		// 0.98 or below while it is down.
		button.transform.position = new Vector3 (0, 3.6f, 0);
		ButtonUpDown call = button.GetComponent<ButtonUpDown> ();
		call.Nurse = nurse;
		Game.Watch ("call button", () => call.downies ? "down" : "up");

		GameObject text = Engine.Create ("Text", null, typeof(Text), typeof(LookForText));
		// The Text's own object is passed to its script, and the Speech image is passed as that
		// script's image.
		text.GetComponent<LookForText> ().texties = text;
		GameObject speech = Engine.Create ("Speech", null, typeof(Image));
		text.GetComponent<LookForText> ().image = speech;
		// active reads only the object's own flag, not its parents', so the bubble reads as shown
		// even if something above it were inactive.
		Game.Watch ("speech bubble", () => speech.active ? "shown" : "hidden");
		doc.GetComponent<DocManager> ().hand = hand;
		doc.GetComponent<DocManager> ().theBirdIsTheWord = text;
		endDoc.GetComponent<EndDocManager> ().hand = hand;
		endDoc.GetComponent<EndDocManager> ().theBirdIsTheWord = text;
		nurse.GetComponent<NurseManager> ().hand = hand;
		nurse.GetComponent<NurseManager> ().theBirdIsTheWord = text;
		mom.GetComponent<momManager> ().hand = hand;
		mom.GetComponent<momManager> ().theBirdIsTheWord = text;
		priest.GetComponent<PriestManager> ().hand = hand;
		priest.GetComponent<PriestManager> ().theBirdIsTheWord = text;
		accident.GetComponent<AccidentManager> ().hand = hand;
		accident.GetComponent<AccidentManager> ().theBirdIsTheWord = text;

		GameObject heart = Engine.Create ("Heart", null, typeof(Beep), typeof(SpriteRenderer), typeof(AudioSource));
		Beep beep = heart.GetComponent<Beep> ();
		beep.bleepy = Named<Sprite> ("bleepy", 8);
		beep.flat = Named<Sprite> ("flat", 4);
		beep.audi = Named<AudioClip> ("audi", 2);
		// Less than the 0.1 that a fast death fade takes off, so that it ends on the flat line.
		beep.bleepSpeed = 0.15f;
		beep.speedToFlatLine = 0.08f;
		SpriteRenderer monitor = heart.GetComponent<SpriteRenderer> ();
		// IndexOf compares sprite references, so the reading is flat line only while the monitor
		// shows one of the four flat sprites, beating for any other sprite, and null before any
		// sprite is set.
		Game.Watch ("heart", () => monitor.sprite == null ? null : System.Array.IndexOf (beep.flat, monitor.sprite) < 0 ? "beating" : "flat line");
		fade screen = Engine.Create ("Fade", null, typeof(fade), typeof(SpriteRenderer)).GetComponent<fade> ();
		screen.heart = heart;
		// While fadeIn holds, the reading is null, so nothing is shown during the fade in.
		Game.Watch ("fade", () => screen.fadeIn ? null : screen.fadeOut ? "fading out" : "clear");

		// Each lasts about 400 s from full; the nurse refills the drip and empties the bag.
		GameObject drip = Engine.Create ("Drip", null, typeof(DripLife));
		drip.transform.localScale = new Vector3 (1, 4, 1);
		drip.GetComponent<DripLife> ().GoDownSpeed = 0.01f;
		GameObject wee = Engine.Create ("Wee", null, typeof(PeeFuller));
		wee.transform.localScale = new Vector3 (1, 4.3f, 1);
		wee.GetComponent<PeeFuller> ().GoUpSpeed = 0.01f;
		// Tenths captures the starting height when it is called, so the scales must be set first,
		// as they are above. A full drip then reads 100%.
		Game.Watch ("drip", Tenths (drip));
		Game.Watch ("bag", Tenths (wee));
		nurse.GetComponent<NurseManager> ().drip = drip;
		nurse.GetComponent<NurseManager> ().wee = wee;

		GameObject speed = Engine.Create ("Text Speed", null, typeof(Scrollbar), typeof(BarToSpeed));
		// The slider starts halfway. Tests may move it before the first frame runs.
		speed.GetComponent<Scrollbar> ().value = 0.5f;
		BarToSpeed speeds = speed.GetComponent<BarToSpeed> ();
		speeds.doc1 = doc;
		speeds.doc2 = endDoc;
		speeds.Nurse = nurse;
		speeds.Jeff = accident;
		speeds.Mom = mom;
		speeds.Priest = priest;
		Engine.Create ("Volume", null, typeof(Scrollbar), typeof(TotalVolume)).GetComponent<Scrollbar> ().value = 1;
		// Formatted with the invariant culture, so the output always uses a dot as the decimal
		// separator.
		Game.Watch ("volume", () => AudioListener.volume.ToString (System.Globalization.CultureInfo.InvariantCulture));

		GameObject panel = Engine.Create ("Pause Panel", null);
		// The panel starts inactive, so Find skips it until something activates it.
		panel.SetActive (false);
		escape pause = Engine.Create ("Pause", null, typeof(escape)).GetComponent<escape> ();
		pause.EueEye = panel;
		pause.ppl = controller;
		Game.Watch ("pause panel", () => panel.active ? "shown" : "hidden");

		Text said = text.GetComponent<Text> ();
		SpriteRenderer shown = hand.GetComponent<SpriteRenderer> ();
		// A question's colour is bluer than it is red; the other lines are black.
		Game.Watch ("Text", () => said.text == string.Empty || said.color.b <= said.color.r ? said.text : said.text + " (blue)");
		// The hand here has a SpriteRenderer rather than the instructions' Image, but it is read
		// the same way.
		Game.Watch ("hand", () => shown.sprite == null ? null : shown.sprite.name);
	}

	// In tenths of the height the scene gives it.
	static System.Func<string> Tenths (GameObject bag)
	{
		// The height is taken once, at the call, so each later reading is relative to the starting
		// scale.
		float height = bag.transform.localScale.y;
		// Example: the drip scaled down to 1 from 4 gives 0.25 × 10 = 2.5, which Math.Round takes
		// to the even 2, so it reads "20%". The bag at 3 of 4.3 gives 6.98, which rounds to 7, so
		// it reads "70%".
		return () => (int)System.Math.Round (bag.transform.localScale.y / height * 10) * 10 + "%";
	}

	static Button Button (string name)
	{
		// Each button is a top-level object named after its label, which is what GameObject.Find
		// matches.
		return Engine.Create (name, null, typeof(Button)).GetComponent<Button> ();
	}

	// Blank art, each named after its field and index.
	static T[] Named<T> (string field, int count) where T : Object, new()
	{
		// The new() constraint builds each blank. A count of 0 gives an empty array. The names,
		// such as "hands[3]", are what the tests compare.
		T[] named = new T[count];
		for (int i = 0; i < count; i++)
			named [i] = new T { name = field + "[" + i + "]" };
		return named;
	}
}
