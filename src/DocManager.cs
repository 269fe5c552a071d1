/*
 * Shows dialogue rows from the Dialogue component on this object while inRoom is true, one
 * '|'-separated sentence at a time, in theBirdIsTheWord's Text. Column 0 of a row holds the
 * sentences, column 1 a tag, and columns 2 to 6 the next row numbers as text. After the last
 * sentence, handCheck picks the next row by the hand's gesture, talk moves on after any gesture,
 * and leave clears the text and walks the doctor out through the parent's CharactersInOut.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DocManager : MonoBehaviour {	
	public bool inRoom; //Can the player move?

	public int sayWhat; //What should we pull from the dialogue option?
	public int tempTextNo; //Which of those sentences about to say?
	private float timer;
	public float waitTime;

	public GameObject hand;

	public GameObject theBirdIsTheWord;
	/// <summary>
	/// Extra pause in seconds taken from the previous sentence's length; it keeps its value into
	/// the next row and into the leave wait.
	/// </summary>
	private float tempNo;

	public AudioClip[] voice;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (inRoom) {
			//Stuff that happens whiel we're allowed to move around
			
			string[] tempString = GetComponent<Dialogue> ().jaggedArray [sayWhat] [0].Split ('|');
			if (tempTextNo < tempString.Length) {
				timer += Time.deltaTime;
				// The pause grows with the length of the sentence before it, at 0.025 s per
				// character: a 40 character line adds 1 second to waitTime. Before the first
				// sentence there is none, so tempNo keeps its old value.
				if (tempTextNo - 1 >= 0) {
					tempNo = tempString [tempTextNo - 1].Length * 0.025f;
				}
				
				if (Input.GetKeyDown (KeyCode.Tab)) {
					// Tab skips the pause only after a fifth of waitTime has passed: with waitTime
					// 2, a press before 0.4 s does nothing.
					if (timer > waitTime / 5) {
						timer = waitTime + tempNo;
					}
				}
				
				
				if (timer > waitTime + tempNo) {
					Text te = theBirdIsTheWord.GetComponent<Text> ();
					te.text = tempString [tempTextNo];
					tempTextNo++;
					timer = 0;
					
					// The last sentence of a row that waits for a reply is tinted blue and sets
					// canBar; any other sentence is black with canBar off.
					if (tempTextNo == tempString.Length && GetComponent<Dialogue> ().jaggedArray [sayWhat] [1] != "leave") {
						te.color = new Color (0.3f, 0.3f, 0.7f);
						hand.GetComponent <fingers> ().canBar = true;
					} else {
						te.color = new Color (0.0f, 0.0f, 0.0f);
						hand.GetComponent <fingers> ().canBar = false;
					}
					if (tempTextNo == 1) {
						// The voice plays once per row, on its first sentence. Rows 7 to 11 use
						// voice[1] and all others use voice[0], with the pitch set at random
						// between 0.9 and 1.1.
						if (sayWhat == 7 || sayWhat == 8 || sayWhat == 9 || sayWhat == 10 || sayWhat == 11) {
							GetComponent<AudioSource> ().clip = voice [1];
						} else {
							GetComponent<AudioSource> ().clip = voice [0];
						}
						GetComponent<AudioSource> ().pitch=1+Random.Range(-0.1f,0.1f);
						GetComponent<AudioSource> ().Play ();

						
					}
					
				}
			} else if (GetComponent<Dialogue> ().jaggedArray [sayWhat] [1] == "handCheck") {
				// If several flags are set, the first match wins, in the order capiche, thumbDown,
				// zap, rock, peace, which read columns 2 to 6.
				if (hand.GetComponent <fingers> ().capiche) {
					sayWhat = int.Parse (GetComponent<Dialogue> ().jaggedArray [sayWhat] [2]);
					tempTextNo = 0;
					// Starting the timer at the threshold makes the new row's first sentence
					// appear on the next frame.
					timer = waitTime + tempNo;
					
					
				} else if (hand.GetComponent <fingers> ().thumbDown) {
					sayWhat = int.Parse (GetComponent<Dialogue> ().jaggedArray [sayWhat] [3]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent <fingers> ().zap) {
					sayWhat = int.Parse (GetComponent<Dialogue> ().jaggedArray [sayWhat] [4]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent <fingers> ().rock) {
					sayWhat = int.Parse (GetComponent<Dialogue> ().jaggedArray [sayWhat] [5]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent <fingers> ().peace) {
					sayWhat = int.Parse (GetComponent<Dialogue> ().jaggedArray [sayWhat] [6]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
			
			} else if (GetComponent<Dialogue> ().jaggedArray [sayWhat] [1] == "talk") {
				if (hand.GetComponent <fingers> ().capiche || hand.GetComponent <fingers> ().peace || hand.GetComponent <fingers> ().thumbDown || hand.GetComponent <fingers> ().zap || hand.GetComponent <fingers> ().rock) {
					sayWhat = int.Parse (GetComponent<Dialogue> ().jaggedArray [sayWhat] [2]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
					
					
				}	
			} else if (GetComponent<Dialogue> ().jaggedArray [sayWhat] [1] == "leave") {
				timer += Time.deltaTime;
				if (timer > waitTime + tempNo) {
					theBirdIsTheWord.GetComponent<Text> ().text = null;
					timer = 0;
					inRoom = false;
					this.transform.parent.GetComponent<CharactersInOut> ().walkDoc = true;
					this.transform.parent.GetComponent<CharactersInOut> ().docRight = true;
				}
			}	
		}
	}
}
