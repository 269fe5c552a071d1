/*
 * Fills the mother's dialogue table in Start, with one seven-entry row per node. Column 0 holds
 * the '|'-separated sentences, column 1 holds the tag handCheck, leave or die, and columns 2 to 6
 * hold target row numbers as text. In DocManager and NurseManager, those columns are the targets
 * for capiche, thumbDown, zap, rock and peace, in that order. The table has to be built before any
 * reader indexes it, and every number in it must parse as an int and fall within 0 to 17.
 */
using UnityEngine;

public class MomDialogue : MonoBehaviour {
	public string[][] jaggedArray;
	// Use this for initialization
	private int NumberOfDialogueOptions=18;
	void Start () {
		jaggedArray=new string[NumberOfDialogueOptions][];
		// The opening row fans out to rows 1 to 5, one for each gesture.
		jaggedArray [0] = new string[7] {"Oh my poor baby!|You look like you're in so much pain!|What did you do this time?|I came as fast as I could, but I couldn't just cancel my manicure.|Your father wishes he could be here too.|But you know him, always in a meeting.|Are you going to be okay sweetie?","handCheck","1","2","3","4","5"};//0
		
		// Rows 1, 2, 4 and 5 share the same targets: capiche goes to row 6, zap to row 7, and
		// thumbDown, rock and peace to row 8. Rows 1 and 5 are identical.
		jaggedArray [1] = new string[7] {"Uh.|Okay sweetie.|Does that mean you're okay?|Can't you speak?","handCheck","6","8","7","8","8"};//peace%all
		jaggedArray [2] = new string[7] {"What?|What's wrong sweetie?|Why don't you use your words?|Can't you speak?","handCheck","6","8","7","8","8"};//capiche%
        // Row 3 has its own branch: capiche goes to row 12, thumbDown to 10, zap to 9, and rock
        // and peace to 11.
        jaggedArray [3] = new string[7] {"Oh my goodness!|What has gotten into you?!|Don't you know I drove all this way to see you.|And this is how you treat me?|What do you have to say for yourself?","handCheck","12","10","9","11","11"};//thumbo%tired
        jaggedArray [4] = new string[7] {"Oh you!|Always so silly.|What's the matter honey?|Can't you speak?|Do you need something?","handCheck","6","8","7","8","8"};//zapped%angry
		
		jaggedArray [5]= new string[7] {"Uh.|Okay sweetie.|Does that mean you're okay?|Can't you speak?","handCheck","6","8","7","8","8"};
		jaggedArray [6]= new string[7] {"Oh honey, I'm so sorry.|You must just try and get some rest.|My poor little thing, you must be in so much pain.|You know, I once sprained my ankle.|I was trying to play tennis with your father at the clubhouse.|I swear I have never felt so much pain in my life!","handCheck","13","13","14","15","15"};//capiche%_
		jaggedArray [7]= new string[7] {"Well, I've never!|How could you be so rude to your own mother?|What is the matter with you?|All I wanted was to see if my baby was okay.|And this is how I am treated?|With this disgusting behaviour?!|Well, what do you have to say for yourself??","handCheck","16","15","14","15","15"};//angry_,zapped
		// In row 8, zap leads to row 9, a handCheck row, so this path can go on for another round.
		jaggedArray [8]= new string[7] {"Sweetie.|Angel.|can you maybe try something to me that's a bit more substantial?","handCheck","13","13","9","15","15"};//thumbo/rock
		jaggedArray [9]= new string[7] {"Well, I've never!|How could you be so rude to your own mother?!|What is the matter with you?|All I wanted was to see if my baby was okay|and this is how I am treated?|With this disgusting behaviour!?|Well, what do you have to say for yourself!?","handCheck","16","14","14","16","13"};//meet rock
		jaggedArray [10]= new string[7] {"Oh sweetie, is it because you’re feeling bad?|Are you a grumpy lumpy because of the pain?|My poor angel.","handCheck","17","16","14","16","16"};
		jaggedArray [11]= new string[7] {"Oh sweetie, is it because of the medicine?|Is it making you say things you don't mean?|My poor little baby, try show me that you're okay, please?","handCheck","17","16","14","16","16"};//tired rock
		jaggedArray [12]= new string[7] {"Oh my poor little thing.|I'm sorry I got so angry at you.|I was just a bit shocked.|But I can see now that you're in so much pain.|The morphine has probably gotten to your head.|My poor little shnookie.","handCheck","17","16","14","16","16"};//capiche
		// Rows 13 to 17 end the conversation, because their target columns are empty. Rows 13 and
		// 17 differ only in one apostrophe character.
		jaggedArray [13]=new string[7] {"Okay sweetie.|I still don't really know what you're trying to say.|But I'm so happy that you're alive!|I promise that I’ll come visit you again as soon as you get out of ICU.|Take care my sweetheart.|I love you.","leave",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};//peace
		// Row 14 is the only row here tagged die instead of leave; it is reached by zap from rows
		// 6 to 12 and by thumbDown from row 9.
		jaggedArray [14]=new string[7] {"Well I've never! How dare you!|How could you be so rude to me?|When all that I have done is love you?|I just wanted to come and see how you were.|And this is how you treat me?|Horrible!|Well, with that attitude!|you can forget about your medical aid being paid!|You're on your own, shithead. Also| you're adopted.","die",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};//meet
		// Row 15 is reached by rock and peace from rows 6 to 8 and by thumbDown from row 7.
		jaggedArray [15]= new string[7] {"Hmmm.|I'm not sure what you're trying to say, sweetie.|Maybe I should come back a bit later when the morphine has worn off.|I'll tell your dad that you send your love.|Bye!","leave",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};//tired
		jaggedArray [16]= new string[7] {"Hmmm I'm not sure what you're trying to say.|But I really don't like the way you've been acting.|Maybe I should come back a bit later when the morphine has worn off.|I'll tell your dad that you send your love.|Bye!","leave",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};//angry_,rock,zapped
		jaggedArray [17]=new string[7] {"Okay sweetie.|I still don't really know what you're trying to say.|But I'm so happy that you're alive!|I promise that I'll come visit you again as soon as you get out of ICU.|Take care my sweetheart.|I love you.","leave",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};//thumbo
	}
}
