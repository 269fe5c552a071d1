/*
 * Fills the priest's dialogue table in Start, in the same seven-column layout. Column 1 holds
 * handCheck, leave or die, and columns 2 to 6 are the targets for capiche, thumbDown, zap, rock
 * and peace, in the reading order used by DocManager and NurseManager. Most rows are handCheck
 * rows that send gestures among rows 4 to 13. Only rows 9, 12 and 13 end the conversation: row 9
 * with die, and rows 12 and 13 with leave.
 */
using UnityEngine;

public class PriestDialogue : MonoBehaviour {
	public string[][] jaggedArray;
	// Use this for initialization
	private int NumberOfDialogueOptions=14;//Lucky fourteen options
	void Start () {
		jaggedArray=new string[NumberOfDialogueOptions][];
		// The opening row fans out by gesture to rows 1 to 5. Row 0 holds ten sentences, so it
		// takes the longest to play.
		jaggedArray [0] = new string[7] {"Well hello there, child.|The doctor told me that you cannot speak.|So I will try to interpret your signs as best as I can.|My name is pastor Daniel.|I am here today to help you through your pain and torment with the power of prayer.|For there is nothing that our lord and saviour|ChewBoiye|cannot do.|We can pray for as long as you find comfort in his light.|Would you like to join me now, as we pray to the holy father?","handCheck","1","2","3","4","5"};//0
		
		// Rows 1 and 3 send capiche to row 6, while rows 2 and 5 send it to row 7. In all four
		// rows thumbDown and zap go to row 8, rock to row 4, and peace to row 7.
		jaggedArray [1] = new string[7] {"Oh good! I'm so happy to see that the accident has not dampened your spirits, child.|You know, our Lord has promised us a saviour.|The prophets have told us.|There will be a soul that would have endured a lot of physical pain.|but will prosper despite this.|They say the soul will guide us to a heavenly promised land.|Anyway enough about that, let us pray to our Lord ChewBoiye.|And ask him to grant a speedy recovery.","handCheck","6","8","8","4","7"};//peace%all
		jaggedArray [2] = new string[7] {"Oh come along now, child.|I know that you must be in pain.|But if you pray to the Lord, he will help you through it.|Now close your eyes, and let's begin the prayer.","handCheck","7","8","8","4","7"};//capiche%
		jaggedArray [3] = new string[7] {"Oh I see.|You're not religious, are you?|Well, I think you should reconsider.|There is a reason that you are alive.|If our lord and saviour didn't deem you worthy of a second chance.|Then I don't think you would be here with us.|So please, I'll ask you again.|Join me in prayer as we worship our lord and saviour, ChewBoiye.","handCheck","6","8","8","4","7"};//thumbo%tired
		// Row 4 is the only route into rows 10 and 11, through capiche and peace; zap and rock
		// from here go straight to row 9.
		jaggedArray [4] = new string[7] {"Gasp!|The sign of the devil?!|How dare you meet our Lord's presence in this room!|Please, I must implore you - ask for forgiveness right now.|Otherwise, I'm not sure what will happen to you.","handCheck","10","8","9","9","11"};//zapped%angry
		
		jaggedArray [5]= new string[7] {"Yes, the Lord does offer peace.|To all those who come and worship at his holy place.|Perhaps when you are out of the hospital.|You will come visit me at our Lord's temple?|Now let us pray.","handCheck","7","8","8","4","7"};
		// Row 6 is the prayer. capiche and peace lead to the leave row 12, and thumbDown leads to
		// row 13.
		jaggedArray [6]= new string[7] {"Gracious ChewBoiye.|We gather ourselves here today to ask you for your forgiveness and your blessings.|May you please guide our friend here through a speedy recovery.|We ask that you grant this pray, lord ChewBoiye.|So that your humble servant.|Can once again start following your every wish and command.|We ask that you pour your strength into these bones.|So that they become stronger than before.|So that we can do your work, Lord ChewBoiye.","handCheck","12","13","8","4","12"};//capiche
		jaggedArray [7]= new string[7] {"Hmmm I'm not sure that I quite understand.|What are you trying to say to me child?|Could you maybe try sign something else to me?","handCheck","12","8","8","4","13"};//meet rock
		// Rock from row 8 goes back to row 4, and thumbDown from row 4 goes back to row 8, so the
		// conversation can circle between these two rows.
		jaggedArray [8]= new string[7] {"Now, now.|Don't be so negative.|You'd best stop that behaviour immediately.|I promise that you will regret it if you do not stop.","handCheck","13","9","9","4","13"};//peace  thumbo/zapped
		// Row 9 is tagged die and is reached from rows 4, 8, 10 and 11. Its later sentences are
		// shown as written.
		jaggedArray [9]= new string[7] {"Right, that's it!|You have left me no choice.|I must cleanse your soul from the demon inside of you!|It's such a pity; you had such potential for us and our Lord.|But now, I guess you will have to suffer for your sins.|Sed nis*l arcu, tempor sit amet velit et, cursus laoreet augue.|Vivamus vel felis vitae ma%gna!|condimentum i!mperdie^t.|Ut ultricies !orci purus, convallis dictum risus aliquam et.|Vestibulu@m commodo, tortor sed ele2ifend malesuada!","die",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};//tired rock
		jaggedArray [10]= new string[7] {"Good.|I'm glad that you have chosen the path to righteousness.|We all make mistakes sometimes.|We are just lucky enough to have a holy, merciful Lord.","handCheck","12","13","9","9","13"};//capiche
		jaggedArray [11]=new string[7] {"You're asking for peace?|Hmmm well you are lucky that my Lord is a merciful one.|ChewBoiye asks each of us to forgive our brothers and sisters.","handCheck","12","13","9","9","13"};//peace
		// Row 12 has a leading space in its last sentence, and the Text shows that space as it is.
		jaggedArray [12]= new string[7] {"Our Lord and savoir, ChewBoiye, looks down on you with a smile, my friend.|You truly are everything that the prophets have foretold.|I pray that you have a quick recovery.|So that you will lead your people into prosperity!|I need to leave now, but you are in my prayers.| Goodbye, child.","leave",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};//thumbo
		jaggedArray [13]=new string[7] {"Child, I am sorry.|I think I have made a mistake.|Perhaps I should come back at a later stage.|Yes, when you are ready to pray to our Lord and saviour.|I hope you have a speedy recovery.|Goodbye.","leave",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};//peace
	}
}
