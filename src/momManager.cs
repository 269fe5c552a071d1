/*
 * Shows the mom's dialogue from MomDialogue.jaggedArray line by line and follows its node graph
 * using the gesture flags of the fingers component on hand, with the same node layout and timing
 * as PriestManager. On node 0, a zap or thumbDown can cut the node short once two lines have
 * shown. A leave node walks the mom out through the parent's CharactersInOut, and a die node fades
 * to scene 5 with bleepSpeed rising.
 */
using UnityEngine;
using UnityEngine.UI;

public class momManager : MonoBehaviour {
	
	public bool inRoom;
	public int sayWhat;
	/// <summary>
	/// Index of the next line to show; once it equals the line count, the node-type branches take
	/// over.
	/// </summary>
	int tempTextNo;
	float timer = 0;
	public float waitTime;
	public GameObject hand;
	public GameObject theBirdIsTheWord;
	/// <summary>
	/// Extra wait from the last shown line's length; it is not recomputed for a node's first line.
	/// </summary>
	float tempNo;
	
	void Start () {
		
	}
	
	void Update () {
		if(inRoom)
		{
			string[] splitTextToShow = GetComponent<MomDialogue>().jaggedArray[sayWhat][0].Split('|');
			if(tempTextNo < splitTextToShow.Length)
			{
				timer += Time.deltaTime;
				// 0.025 s per character of the line just shown; for example, 20 characters add 0.5
				// s.
				if(tempTextNo-1>=0)
					tempNo = splitTextToShow[tempTextNo-1].Length * 0.025f;
				
				// Tab works once a fifth of waitTime has passed and pushes timer to the threshold,
				// so the line shows this frame.
				if(Input.GetKeyDown(KeyCode.Tab) && timer > waitTime/5)
					timer = waitTime + tempNo;
				
				if(timer > waitTime + tempNo)
				{
					Text theBird = theBirdIsTheWord.GetComponent<Text>();
					theBird.text = splitTextToShow[tempTextNo];
					
					tempTextNo += 1;
					timer = 0;
					// The final line is blue and enables the bar, unless the node ends in "leave" or
					// "die".
					if(tempTextNo == splitTextToShow.Length && GetComponent<MomDialogue>().jaggedArray[sayWhat][1]!="leave" && GetComponent<MomDialogue>().jaggedArray[sayWhat][1]!="die")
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
				// On node 0, after the second line has been shown, zap or thumbDown jumps to the
				// node in column 4 without waiting for the rest. timer is not reset, so the new
				// node's first line follows the normal delay counted from the last shown line.
				if(sayWhat == 0 && tempTextNo > 1)
				{
					if(hand.GetComponent<fingers>().zap == true || hand.GetComponent<fingers>().thumbDown == true)
					{
						sayWhat = int.Parse(GetComponent<MomDialogue>().jaggedArray[sayWhat][4]);
						tempTextNo = 0;
					}
				}
			}
			else if(GetComponent<MomDialogue>().jaggedArray[sayWhat][1] == "handCheck")
			{
				if(hand.GetComponent<fingers>().capiche == true)
				{
					sayWhat = int.Parse(GetComponent<MomDialogue>().jaggedArray[sayWhat][2]);
					tempTextNo = 0;
					// Putting timer at the threshold shows the next node's first line on the next
					// frame.
					timer = waitTime + tempNo;
				}
				else if(hand.GetComponent<fingers>().thumbDown == true)
				{
					sayWhat = int.Parse(GetComponent<MomDialogue>().jaggedArray[sayWhat][3]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
				else if(hand.GetComponent<fingers>().zap == true)
				{
					sayWhat = int.Parse(GetComponent<MomDialogue>().jaggedArray[sayWhat][4]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
				else if(hand.GetComponent<fingers>().rock == true)
				{
					sayWhat = int.Parse(GetComponent<MomDialogue>().jaggedArray[sayWhat][5]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
				else if(hand.GetComponent<fingers>().peace == true)
				{
					sayWhat = int.Parse(GetComponent<MomDialogue>().jaggedArray[sayWhat][6]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
			}
			else if(GetComponent<MomDialogue>().jaggedArray[sayWhat][1] == "talk")
			{
				if(hand.GetComponent<fingers>().capiche == true || hand.GetComponent<fingers>().peace == true || hand.GetComponent<fingers>().thumbDown == true || hand.GetComponent<fingers>().zap == true || hand.GetComponent<fingers>().rock == true)
				{
					sayWhat = int.Parse(GetComponent<MomDialogue>().jaggedArray[sayWhat][2]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
			}
			else if(GetComponent<MomDialogue>().jaggedArray[sayWhat][1] == "leave")
			{
				timer += Time.deltaTime;
				if(timer > waitTime + tempNo)
				{
					theBirdIsTheWord.GetComponent<Text>().text = null;
					timer = 0;
					// With inRoom false Update stops, so these steps run once.
					inRoom = false;
					transform.parent.GetComponent<CharactersInOut>().walkMom = true;
					transform.parent.GetComponent<CharactersInOut>().momRight = true;
				}
				
			}
			else if(GetComponent<MomDialogue>().jaggedArray[sayWhat][1] == "die")
			{
				timer += Time.deltaTime;
				if(timer > waitTime + tempNo)
				{
					theBirdIsTheWord.GetComponent<Text>().text = null;
					
					GameObject theFade = GameObject.Find("Fade");
					theFade.GetComponent<fade>().die = true;
					// fast false makes fade raise heart's bleepSpeed during the fade-out; scene 5
					// loads once the alpha reaches 1.
					theFade.GetComponent<fade>().fast = false;
					theFade.GetComponent<fade>().fadeOut = true;
					theFade.GetComponent<fade>().whichScene = 5;
				}
			}
		}
	}
}
