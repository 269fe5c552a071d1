/*
 * Holds a branching hospital conversation in jaggedArray, filled once in Start. Each of the
 * sixteen rows uses the seven-slot layout that AccidentDialogue also uses: lines joined by '|', a
 * mode word, and then five next-row indices stored as strings. The opening "handCheck" row splits
 * into five "talk" replies that all rejoin at row 6. Rows 6 to 11 branch on the gesture again, and
 * every path ends in one of the "leave" rows 12 to 15, since no row is a "die" row.
 */
using UnityEngine;

public class Dialogue : MonoBehaviour {

	/// <summary>
	/// Public so another component can read it; it stays null until Start has run.
	/// </summary>
	public string[][] jaggedArray;
	/// <summary>
	/// Must be at least 16, since rows 0 to 15 are assigned below.
	/// </summary>
	int NumberOfDialogueOptions = 16;
	// Use this for initialization
	void Start () {
	
		jaggedArray = new string[NumberOfDialogueOptions][];
	// Slots 2 to 6 point to rows 1 to 5 in order, so each gesture slot gets its own reply.
	jaggedArray [0] = new string[] {"Oh good, you're awake.|We were worried about you.|Don't panic.|You've been in an accident, but you're okay now.|Well, I mean... You're alive.|This might be hard for you to hear|but almost every part of your body is broken.|Your toes? Broken.|Your finger nails? Broken.|The muscles in your mouth? Broken.|Unfortunately, you can only communicate with your left hand.|Sooo... How are you feeling?", "handCheck", "1", "2", "3", "4", "5"};
	// A "talk" row fills only slot 2; rows 1 to 5 all continue to row 6 and leave their other
	// slots empty.
	jaggedArray [1] = new string[] {"Great! That's good to hear.|From now on, if you ever need to communicate to us|just use your hand", "talk", "6", string.Empty, string.Empty, string.Empty, string.Empty};
	jaggedArray [2] = new string[] {"Hmmm.|well we have put you on a lot of morphine since you got here.|That should help with the pain.|Anyway, if you ever need to communicate to us.|just use your hand, got it?", "talk", "6", string.Empty, string.Empty, string.Empty, string.Empty};
	jaggedArray [3] = new string[] {"Excuse you! Now listen here.|I know that you're experiencing a lot of discomfort and pain|but that doesn't mean you have to be rude to us.|We are just trying to help you!|Anyway, if you ever need to communicate to us.|just use your hand.", "talk", "6", string.Empty, string.Empty, string.Empty, string.Empty};
	jaggedArray [4] = new string[] {"Haha yeah!|Look at you go, you champion.|With such a positive attitude you're gonna be just fine.|Anyway, if you ever need to communicate to us.|just use your hand, okay?", "talk", "6", string.Empty, string.Empty, string.Empty, string.Empty};
	jaggedArray [5] = new string[] {"Hmmm maybe the drugs have gotten to your head a bit.|But that's okay, it's nothing that you can't sleep off.|For now, if you ever need to communicate with us.|just try to use your hand.", "talk", "6", string.Empty, string.Empty, string.Empty, string.Empty};

	// Speaker changes are written into the lines as prefixes, since a row has no speaker field.
	// Slots 2 to 6 lead to rows 7 to 11 in order.
	jaggedArray [6] = new string[] {"I think it's time to introduce you to the nurse.|Barbara! He's ready for you.|Nurse: WHAT!?|Doctor: I said he's ready for you!|Nurse: Oh.|Great.|Another shitty job for the oldest nurse in the building.|Why do I always get the gross ones?|Oh god, Look at you.|You're disgusting.", "handCheck", "7", "8", "9", "10", "11"};
	// Rows 7 to 11 all use the targets 12, 13, 14, 15, 15. The choice made at row 6 therefore
	// decides only which of these texts is spoken, not where the scene goes next.
	jaggedArray [7] = new string[] {"Well, at least you agree.|Stinky cripple.|Doctor: Now now, nurse.|Let's try be as sympathetic as we can.|Nurse: Sympathetic Shmympathetic.|You better still have control of your bladder! I'm going for a smoke.|Doctor: Haha oh never mind nurse Barbara.|She can be a little cranky but please be a patient with her.|She will be in charge of taking care of you every day.|She will check your vitals and clean your catheter.|So try be as nice as you can.", "handCheck", "12", "13", "14", "15", "15"};
	// Rows 8 to 11 largely repeat row 7's closing lines from the doctor, after a different
	// opening.
	jaggedArray [8] = new string[] {"Well, it's not like you have a choice.|You're just a bag of bones now, ragdoll.|Doctor: Now now, nurse.|Let's try be as sympathetic as we can.|Nurse: Sympathetic Shmympathetic.|You better still have control of your bladder!|I'm going for a smoke.|Doctor: Haha oh never mind nurse Barbara.|She can be a little cranky but please be a patient with her.|She will be in charge of taking care of you every day.|She will check your vitals and clean your catheter.|So try be as nice as you can.", "handCheck", "12", "13", "14", "15", "15"};
	jaggedArray [9] = new string[] {"You better watch it you little punk! Just because you're a cripple doesn't mean I'll go easy on you.|Doctor: Now now, nurse.|Let's try be as sympathetic as we can.|Nurse: Sympathetic Shmympathetic.|You're a little asshole!|I'm going for a smoke.|Doctor: Haha oh never mind nurse Barbara.|She can be a little cranky but please be a patient with her.| She will be in charge of taking care of you every day.|She will check your vitals and clean your catheter.|So try be as nice as you can.", "handCheck", "12", "13", "14", "15", "15"};
	jaggedArray [10] = new string[] {"What's that supposed to mean?|You little reckless cripple.|Look at you.|At least we know your bones aren't made of rock and roll.|Doctor: Now now, nurse.|Let's try be as sympathetic as we can.|Nurse: Sympathetic Shmympathetic.|You better still have control of your bladder!|I'm going for a smoke.|Doctor: Haha oh never mind nurse Barbara.|She can be a little cranky but please be a patient with her.| She will be in charge of taking care of you every day.|She will check your vitals and clean your catheter.|So try be as nice as you can.", "handCheck", "12", "13", "14", "15", "15"};
	jaggedArray [11] = new string[] {"What's that supposed to mean?|Rock and Roll? |Look at you.|At least we know your bones aren't made of rock and roll.|Doctor: Now now, nurse.|Let's try be as sympathetic as we can.|Nurse: Sympathetic Shmympathetic.|You better still have control of your bladder!|I'm going for a smoke.|Doctor: Haha oh never mind nurse Barbara.|She can be a little cranky but please be a patient with her.| She will be in charge of taking care of you every day.|She will check your vitals and clean your catheter.|So try be as nice as you can.", "handCheck", "12", "13", "14", "15", "15"};

	// Reached from slot 2 of rows 7 to 11; as in every "leave" row, the target slots hold
	// string.Empty.
	jaggedArray [12] = new string[] {"Oh! And one more thing |if you ever need nurse Barbara, just point and press the blue button.|Careful though, try not to bother her too much.|She might not come back if you call her too often.", "leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};

	// Reached from slot 3 of rows 7 to 11.
	jaggedArray [13] = new string[] {"Oh now now, don't be afraid of good old Barbara.|She will do the best that she can.|If you ever need to call nurse Barbara, just point and press the blue button.|Careful though, try not to bother her too much.|She might not come back if you call her too often.", "leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};

	// Reached from slot 4 of rows 7 to 11.
	jaggedArray [14] = new string[] {"You should really stop that behaviour.|If you carry on like that, you'll upset a lot of people.|If you ever need nurse Barbara, just point and press the blue button.|Careful though, try not to bother her too much.|She might not come back if you call her too often. And stop pulling the zap!", "leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};

	// Reached from slots 5 and 6 of rows 7 to 11, making it the only ending with two routes from
	// each of those rows.
	jaggedArray [15] = new string[] {"Haha wow those drugs are really getting to you, aren't they?|Nevermind, they will wear off eventually.|If you ever need nurse Barbara, just point and press the blue button.|Careful though, try not to bother her too much.|She might not come back if you call her too often.", "leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};

	

	}
}
