using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Same reveal-and-branch flow as DocManager over EndDocDialogue, but with no voice, and leaving
/// ends the game instead of walking out.
/// </summary>
public class EndDocManager : MonoBehaviour {	
	public bool inRoom; //Can the player move?

	public int sayWhat; //What should we pull from the dialogue option?
	public int tempTextNo; //Which of those sentences about to say?
	private float timer;
	public float waitTime;

	public GameObject hand;

	public GameObject theBirdIsTheWord;
	private float tempNo;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (inRoom) {
			//Stuff that happens whiel we're allowed to move around
			
			string[] tempString = GetComponent<EndDocDialogue> ().jaggedArray [sayWhat] [0].Split ('|');
			if (tempTextNo < tempString.Length) {
				timer += Time.deltaTime;
				// Adds 0.025 s per character of the sentence before.
				if (tempTextNo - 1 >= 0) {
					tempNo = tempString [tempTextNo - 1].Length * 0.025f;
				}
				
				if (Input.GetKeyDown (KeyCode.Tab)) {
					// Tab skips only after a fifth of waitTime, so one press reveals one line.
					if (timer > waitTime / 5) {
						timer = waitTime + tempNo;
					}
				}
				
				
				if (timer > waitTime + tempNo) {
					Text te = theBirdIsTheWord.GetComponent<Text> ();
					te.text = tempString [tempTextNo];
					tempTextNo++;
					timer = 0;
					
					// A final sentence that is not a leave option turns blue and unlocks the hand
					// for a sign.
					if (tempTextNo == tempString.Length && GetComponent<EndDocDialogue> ().jaggedArray [sayWhat] [1] != "leave") {
						te.color = new Color (0.3f, 0.3f, 0.7f);
						hand.GetComponent <fingers> ().canBar = true;
					} else {
						te.color = new Color (0.0f, 0.0f, 0.0f);
						hand.GetComponent <fingers> ().canBar = false;
					}
				}
			} else if (GetComponent<EndDocDialogue> ().jaggedArray [sayWhat] [1] == "handCheck") {
				// Slots 2 to 6 are the next option for capiche, thumbDown, zap, rock and peace;
				// only the first raised sign is taken.
				if (hand.GetComponent <fingers> ().capiche) {
					sayWhat = int.Parse (GetComponent<EndDocDialogue> ().jaggedArray [sayWhat] [2]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
					
					
				} else if (hand.GetComponent <fingers> ().thumbDown) {
					sayWhat = int.Parse (GetComponent<EndDocDialogue> ().jaggedArray [sayWhat] [3]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent <fingers> ().zap) {
					sayWhat = int.Parse (GetComponent<EndDocDialogue> ().jaggedArray [sayWhat] [4]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent <fingers> ().rock) {
					sayWhat = int.Parse (GetComponent<EndDocDialogue> ().jaggedArray [sayWhat] [5]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent <fingers> ().peace) {
					sayWhat = int.Parse (GetComponent<EndDocDialogue> ().jaggedArray [sayWhat] [6]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
			
			} else if (GetComponent<EndDocDialogue> ().jaggedArray [sayWhat] [1] == "talk") {
				// Any sign moves a talk option on to slot 2.
				if (hand.GetComponent <fingers> ().capiche || hand.GetComponent <fingers> ().peace || hand.GetComponent <fingers> ().thumbDown || hand.GetComponent <fingers> ().zap || hand.GetComponent <fingers> ().rock) {
					sayWhat = int.Parse (GetComponent<EndDocDialogue> ().jaggedArray [sayWhat] [2]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
					
					
				}	
			} else if (GetComponent<EndDocDialogue> ().jaggedArray [sayWhat] [1] == "leave") {
				timer += Time.deltaTime;
				if (timer > waitTime + tempNo) {
					theBirdIsTheWord.GetComponent<Text> ().text = null;
					timer = 0;
					GameObject tempFade=GameObject.Find("Fade");
					// die is false, so fade ends the game on the survival path rather than the
					// death scene.
					tempFade.GetComponent<fade>().die=false;
					tempFade.GetComponent<fade>().fadeOut=true;
				}
			}	
		}
	}
}
