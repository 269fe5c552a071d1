/*
 * Shows the priest's dialogue one line at a time and moves through a node graph using the gesture
 * flags of the fingers component on hand. Each node in PriestDialogue.jaggedArray holds
 * '|'-separated lines in column 0, a node type in column 1 and next-node indices in columns 2 to
 * 6. After a node's last line, handCheck and talk nodes wait for a gesture, leave walks the priest
 * out through the parent's CharactersInOut, and die starts the fade to scene 6.
 */
using UnityEngine;
using UnityEngine.UI;

public class PriestManager : MonoBehaviour {

	/// <summary>
	/// Update does nothing while this is false; the leave branch clears it and nothing here sets
	/// it.
	/// </summary>
	public bool inRoom;
	public int sayWhat;
	/// <summary>
	/// Index of the next line to show; once it equals the line count, the node-type branches take
	/// over.
	/// </summary>
	public int tempTextNo;
	float timer = 0;
	public float waitTime;
	public GameObject hand;
	public GameObject theBirdIsTheWord;
	/// <summary>
	/// Extra wait of 0.025 s per character of the line just shown. It is not recomputed for a
	/// node's first line, so that line uses the value left from before.
	/// </summary>
	float tempNo;
	
	void Start () {
		
	}
	
	void Update () {
		if(inRoom)
		{
			string[] splitTextToShow = GetComponent<PriestDialogue>().jaggedArray[sayWhat][0].Split('|');
			if(tempTextNo < splitTextToShow.Length)
			{
				timer += Time.deltaTime;
				// Example: a 40-character line gives tempNo 1.0, so the next line appears after
				// waitTime plus 1 s.
				if(tempTextNo-1>=0)
					tempNo = splitTextToShow[tempTextNo-1].Length * 0.025f;
				
				// Tab works once a fifth of waitTime has passed and pushes timer to the threshold;
				// because it is tested first, the line shows in this same frame.
				if(Input.GetKeyDown(KeyCode.Tab) && timer > waitTime/5)
					timer = waitTime + tempNo;
				
				if(timer > waitTime + tempNo)
				{
					Text theBird = theBirdIsTheWord.GetComponent<Text>();
					theBird.text = splitTextToShow[tempTextNo];
					
					tempTextNo += 1;
					timer = 0;
					// The last line of a node turns blue and lets the hand bar fill, unless the
					// node ends in "leave" or "die". Every other line is black and keeps the bar
					// off.
					if(tempTextNo == splitTextToShow.Length && GetComponent<PriestDialogue>().jaggedArray[sayWhat][1]!="leave" && GetComponent<PriestDialogue>().jaggedArray[sayWhat][1]!="die")
					{
						theBird.color = new Color(0.3f, 0.3f, 0.7f);
						hand.GetComponent<fingers>().canBar = true;
					}
					else
					{
						theBird.color = new Color(0f, 0f, 0f);
						hand.GetComponent<fingers>().canBar = false;
					}
					// The sound plays once per node, on its first line, at a pitch between 0.9 and
					// 1.1.
					if(tempTextNo == 1)
					{
						GetComponent<AudioSource>().pitch = 1 + Random.Range(-0.1f,0.1f);
						GetComponent<AudioSource>().Play();
					}
				}
			}
			else if(GetComponent<PriestDialogue>().jaggedArray[sayWhat][1] == "handCheck")
			{
				if(hand.GetComponent<fingers>().capiche == true)
				{
					sayWhat = int.Parse(GetComponent<PriestDialogue>().jaggedArray[sayWhat][2]);
					tempTextNo = 0;
					// Putting timer at the threshold shows the next node's first line on the next
					// frame instead of after a full wait.
					timer = waitTime + tempNo;
				}
				else if(hand.GetComponent<fingers>().thumbDown == true)
				{
					sayWhat = int.Parse(GetComponent<PriestDialogue>().jaggedArray[sayWhat][3]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
				else if(hand.GetComponent<fingers>().zap == true)
				{
					sayWhat = int.Parse(GetComponent<PriestDialogue>().jaggedArray[sayWhat][4]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
				else if(hand.GetComponent<fingers>().rock == true)
				{
					sayWhat = int.Parse(GetComponent<PriestDialogue>().jaggedArray[sayWhat][5]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
				else if(hand.GetComponent<fingers>().peace == true)
				{
					sayWhat = int.Parse(GetComponent<PriestDialogue>().jaggedArray[sayWhat][6]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
			}
			else if(GetComponent<PriestDialogue>().jaggedArray[sayWhat][1] == "talk")
			{
				if(hand.GetComponent<fingers>().capiche == true || hand.GetComponent<fingers>().peace == true || hand.GetComponent<fingers>().thumbDown == true || hand.GetComponent<fingers>().zap == true || hand.GetComponent<fingers>().rock == true)
				{
					sayWhat = int.Parse(GetComponent<PriestDialogue>().jaggedArray[sayWhat][2]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
			}
			else if(GetComponent<PriestDialogue>().jaggedArray[sayWhat][1] == "leave")
			{
				timer += Time.deltaTime;
				if(timer > waitTime + tempNo)
				{
					theBirdIsTheWord.GetComponent<Text>().text = null;
					timer = 0;
					inRoom = false;
					transform.parent.GetComponent<CharactersInOut>().walkPriest = true;
					transform.parent.GetComponent<CharactersInOut>().priestRight = true;
				}
				
			}
			else if(GetComponent<PriestDialogue>().jaggedArray[sayWhat][1] == "die")
			{
				// Waits the normal delay, as momManager does, then starts the fade. fast makes the
				// heartbeat's bleepSpeed fall.
				timer += Time.deltaTime;
				if(timer > waitTime + tempNo)
				{
					theBirdIsTheWord.GetComponent<Text>().text = null;
					GameObject theFade = GameObject.Find("Fade");
					theFade.GetComponent<fade>().die = true;
					theFade.GetComponent<fade>().fast = true;
					theFade.GetComponent<fade>().fadeOut = true;
					// fade loads scene 6 once its alpha reaches 1.
					theFade.GetComponent<fade>().whichScene = 6;
				}
			}
		}
	}
}
