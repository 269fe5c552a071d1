/*
 * Fills the nurse's dialogue table in Start, in the seven-column layout NurseManager reads. Row 0
 * branches by gesture to rows 1 to 5. Each of those is a leave row whose column 2 holds 6, so the
 * nurse's next visit opens at row 6. Row 6 branches again to the final rows 7 to 11, which hold
 * 100, and NurseManager takes 100 or more to mean that no row follows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NurseDialogue1 : MonoBehaviour {
	public string[][] jaggedArray;
	// Use this for initialization
	private int NumberOfDialogueOptions=12;
	void Start () {
		jaggedArray=new string[NumberOfDialogueOptions][];
		jaggedArray [0] = new string[7] {"-Mumble- What is it?| You little pest.| I don't want to have to look after you the whole day, I have better things to do.","handCheck","1","2","3","4","5"};//0
		
		// NurseManager parses column 2 of every leave row, so each leave row here has to keep a
		// number there.
		jaggedArray [1] = new string[7] {"What?| Did you just call me in here to tell me that you're okay?| Stupid puny worm.| If you don't need me, don't call me again.","leave","6",string.Empty,string.Empty,string.Empty,string.Empty};//peace%all
		jaggedArray [2] = new string[7] {"Sigh.| You are so much effort, you know that?| Here, I'll empty your catheter.| Now don't press that button, again you hear me?","leave","6",string.Empty,string.Empty,string.Empty,string.Empty};//capiche%
        jaggedArray [3] = new string[7] {"Oh wow.| Really? Is that all you got? You little turd.| Why don't you walk up to me and say that to my face? Oh wait.| Don't bother me if you don't need me.","leave","6",string.Empty,string.Empty,string.Empty,string.Empty};//thumbo%tired
        jaggedArray [4] = new string[7] {"Ugh.| I really don't have time for you and your silly buggers.| Here, I'll empty your catheter.| Now, don't bother me again, you stinky cripple.","leave","6",string.Empty,string.Empty,string.Empty,string.Empty};//zapped%angry
		
		jaggedArray [5]= new string[7] {"Peace?| What?| Are you one of those dirty little hippies?| Would explain the poor hygiene.| I'll empty your catheter.| If you don't need me, don't call me again.","leave","6",string.Empty,string.Empty,string.Empty,string.Empty};
		// This row is a single sentence, used only as the opening of the second visit.
		jaggedArray [6]= new string[7] {"WHAT?!","handCheck","7","8","9","10","11"};//handCheck
		// Rows 7 to 11 end the nurse's lines: because of the 100, sayWhat stays on this row after
		// she leaves.
		jaggedArray [7]= new string[7] {"Yes, I know there's nothing wrong with you, you little twerp.| I've just checked on you.| Now leave me alone.","leave","100",string.Empty,string.Empty,string.Empty,string.Empty};//meet rock
		jaggedArray [8]= new string[7] {"There's nothing wrong with you, you little twerp.| I've just checked on you.| Now leave me alone.","leave","100",string.Empty,string.Empty,string.Empty,string.Empty};
		jaggedArray [9]= new string[7] {"Oh my god.| Piss off, you little vermin.","leave","100",string.Empty,string.Empty,string.Empty,string.Empty};//tired rock
		jaggedArray [10]= new string[7] {"There's nothing wrong with you, you little degenerate.| I've just checked on you.| Now leave me alone.","leave","100",string.Empty,string.Empty,string.Empty,string.Empty};//capiche
		jaggedArray [11]=new string[7] {"There's nothing wrong with you, you little hippie.| I've just checked on you.| Now leave me alone.","leave","100",string.Empty,string.Empty,string.Empty,string.Empty};//peace
	}
}
