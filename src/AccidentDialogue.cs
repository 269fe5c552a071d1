/*
 * Builds the branching script that AccidentManager plays for this visitor, with one row per
 * speech, filled once in Start. Each row holds the spoken lines joined by '|', a mode word, and
 * then five row indices stored as strings. For "handCheck" rows, AccidentManager parses slot 2, 3,
 * 4, 5 or 6 when the hand's capiche, thumbDown, zap, rock or peace flag is set, and jumps to that
 * row. Rows 0 to 13 branch this way, rows 14, 16, 17 and 18 are "leave" endings, and row 15 is the
 * single "die" ending.
 */
using UnityEngine;

public class AccidentDialogue : MonoBehaviour {

	/// <summary>
	/// Public so AccidentManager can index it through GetComponent; it stays null until Start has
	/// run.
	/// </summary>
	public string[][] jaggedArray;
	/// <summary>
	/// Must be at least 19, since the last row assigned below is 18.
	/// </summary>
	int NumberOfDialogueOptions = 19;
	// Use this for initialization
	void Start () {
	
		jaggedArray = new string[NumberOfDialogueOptions][];
		// Opening speech: capiche leads to row 1, thumbDown to 2, zap to 3, rock to 4 and peace to
		// 5.
		jaggedArray [0] = new string[] {"Phew.|Okay, here goes nothing.|Hey there, kiddo.|You probably don't remember me.|I- I've come in here to apologise to you.|My name's Jeff.|I am the truck driver that uh, got you here.|We had a really terrible accident.|It's not really anyone's fault.|There was this cat, you see.|She ran across the road and I had to swerve|I didn't want to hit her.", "handCheck", "1", "2", "3", "4", "5"};
		// Rows 1, 2, 4 and 5 all use the targets 6, 7, 7, 8, 8, so thumbDown and zap give the same
		// reply, and so do rock and peace.
		jaggedArray [1] = new string[] {"D- Do you agree with me? I mean, I love cats.|They are my favourite animal, I never want to hurt them.|When I saw her, I panicked, you know? It was instinct almost.", "handCheck", "6", "7", "7", "8", "8"};
		jaggedArray [2] = new string[] {"Look, I am sorry, I didn't mean to hurt anyone.|I really messed up.|I wish that there was something that I could do.", "handCheck", "6", "7", "7", "8", "8"};
		// Row 3 is the only route into rows 12 and 13: capiche goes to 13 and rock goes to 12.
		jaggedArray [3] = new string[] {"Hey buddy, there's no need for that kind of behaviour.|I know I screwed up, but I already told you that I am sorry.|What more could I do?", "handCheck", "13", "9", "10", "12", "11"};
		jaggedArray [4] = new string[] {"Yeah!|All right! Phew.|I am so relieved.|You're such a champion, dude.|You know,|I thought I was gonna walk in here|and you were going to see me and want to kill me!", "handCheck", "6", "7", "7", "8", "8"};
		jaggedArray [5] = new string[] {"Yeah!|Man, I'm so relieved.|I thought that I was gonna walk in here and you were gonna be pissed at me.", "handCheck", "6", "7", "7", "8", "8"};
		// Rows 6 and 8 are the only routes to row 14, and both reach it with capiche.
		jaggedArray [6] = new string[] {"I'm so glad that this hasn't been awkward.|You know.|I don't think that I would be able to deal with the added guilt from a bad conversation.|It means a lot that you're being so positive and kind.|Considering what has happened to you.", "handCheck", "14", "18", "7", "16", "16"};
		// Rows 7, 10 and 9 form a loop: rock goes from 7 to 10, thumbDown from 10 to 9, and
		// thumbDown from 9 back to 7. The scene can therefore continue until a gesture picks an
		// ending.
		jaggedArray [7] = new string[] {"Oh come on now, don't be like that.|Look.|I'm here to face you and my guilt.|To tell you that I am so sorry about everything that happened.|How was I supposed to know that the kitty was gonna just jump out like that?", "handCheck", "18", "18", "15", "10", "16"};
		jaggedArray [8] = new string[] {"Oh, uh.|Yeah I mean.|What kind of meds have they put you onto?", "handCheck", "14", "16", "7", "10", "11"};
		// From rows 7, 9, 10, 11 and 13, a zap goes straight to row 15, the die ending.
		jaggedArray [9] = new string[] {"Seriously.|I really am sorry.|What more can I do to show you.|I really am trying so hard.|Don't be an asshole.", "handCheck", "17", "7", "15", "18", "18"};
		jaggedArray [10] = new string[] {"Seriously, kid.|I am here to apologise to you.|You will take my apology!|You will treat me with the respect that I deserve!|I will not stand here!|To be degraded by a little punk-ass bitch in a body cast!", "handCheck", "18", "9", "15", "18", "16"};
		jaggedArray [11] = new string[] {"Uh.|Okay, yeah sure thing kiddo.|We can make peace, if you want.|Boy, I think they got you on a whole lotta drugs.", "handCheck", "18", "7", "15", "18", "16"};
		jaggedArray [12] = new string[] {"Haha, yeah.|Rock on, buddy.|Look.|I know you're probably pissed with me.|But I really am so sorry about what happened.|I didn't want to hit that poor little kitty that ran across the road.", "handCheck", "17", "9", "10", "18", "16"};
		jaggedArray [13] = new string[] {"Do you understand, dude?| I didn't mean no harm to anybody.|Not even that little kitty that ran across the road.", "handCheck", "17", "7", "15", "16", "18"};

		// A "leave" row: AccidentManager never parses its target slots, so they are left empty.
		jaggedArray [14] = new string[] {"Thank you so much for letting me meet with you, kiddo.|I don't think you know how much weight has been lifted off of my shoulders.|If you ever need my help.|I'll always be there for you.", "leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};

		// Reached only by a zap; once its last line has shown, AccidentManager triggers the Fade
		// object instead of a walk-out.
		jaggedArray [15] = new string[] {"That's it!|You disrespectful little crippled!|I have had enough of this!|It's time that you learnt a lesson in respect.|I'm going to finish the job!", "die", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};

		jaggedArray [16] = new string[] {"Uh, okay kiddo.|You seem to be in your own little world right now.|I guess they have you on them super hard drugs to keep all of the.|uh.|Pain away.|I'm sorry kiddo.|I promise that I'll be back one day.|I hope that you'll be able to forgive me.", "leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};
		// Reached by capiche from rows 9, 12 and 13.
		jaggedArray [17] = new string[] {"All righty, kiddo.|I guess that means that you're forgiving me.|I mean, I know I've done wrong, I messed up real bad.|But it means a lot that I am able to get this off of my shoulders.|I know that a part of you might still be pissed with me.|But I promise I'm going to do whatever I can to make this right.|You have my word.|See you around kid.|Get better soon.", "leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};

		// The ending with the most incoming slots: eleven slots across rows 6, 7, 9, 10, 11, 12
		// and 13.
		jaggedArray [18] = new string[] {"Listen, I think maybe I should come back at another time.|maybe them drugs are getting to your head a little.|Anyway, I hope that we can chat again when you feel better.|See you around kiddo.", "leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};

	

	}
}
