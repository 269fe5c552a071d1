/*
 * Runs the nurse's dialogue from NurseDialogue1 with the same reveal-and-branch flow as
 * DocManager, without a voice choice. It runs only while whichTalk is 1 or 2 and waitup is false.
 * Start records the starting positions and scales of the drip object and the wee object. Each time
 * the nurse leaves, she may move sayWhat to the row for her next visit, sets waitup to stop
 * further updates, walks out through the parent's CharactersInOut, and puts the drip and wee
 * objects back to those recorded values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NurseManager : MonoBehaviour {	
	public bool inRoom; //Can the player move?

	public int sayWhat; //What should we pull from the dialogue option?
	public int tempTextNo; //Which of those sentences about to say?
	private float timer;
	public float waitTime;

	public GameObject hand;

	public GameObject theBirdIsTheWord;

	public GameObject wee;
	public GameObject drip;

	private Vector3 peePos;
	private Vector3 dripPos;
	private Vector3 peeHeight;
	private Vector3 dripHeight;

	private float tempNo;
	public bool waitup;
	public int whichTalk;

	// Use this for initialization
	void Start () {
		// The wee object's reset position keeps its own x and z but uses a fixed height of 1.4,
		// and its scale below uses a fixed y of 0.2, so it does not return to its state at Start.
		peePos = new Vector3 (wee.transform.position.x, 1.4f, wee.transform.position.z);
		dripPos = drip.transform.position;
		peeHeight = new Vector3 (wee.transform.localScale.x, 0.2f, wee.transform.localScale.z);
		dripHeight = drip.transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
		// While waitup is true this whole block is skipped, so after a leave the nurse stays
		// silent until the flag is cleared.
		if (inRoom && whichTalk < 3 && whichTalk > 0 && !waitup) {
			//Stuff that happens whiel we're allowed to move around
			
			string[] tempString = GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [0].Split ('|');
			if (tempTextNo < tempString.Length) {
				timer += Time.deltaTime;
				if (tempTextNo - 1 >= 0) {
					// Adds 0.025 s for each character of the previous sentence.
					tempNo = tempString [tempTextNo - 1].Length * 0.025f;
				}
				
				if (Input.GetKeyDown (KeyCode.Tab)) {
					if (timer > waitTime / 5) {
						timer = waitTime + tempNo;
					}
				}
				
				
				if (timer > waitTime + tempNo) {
					Text te = theBirdIsTheWord.GetComponent<Text> ();
					te.text = tempString [tempTextNo];
					tempTextNo++;
					timer = 0;
					
					if (tempTextNo == tempString.Length && GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [1] != "leave") {
						// The reply-ready tint here is a lighter blue than the doctor's.
						te.color = new Color (0.5f, 0.5f, 0.7f);
						hand.GetComponent <fingers> ().canBar = true;
					} else {
						te.color = new Color (0.0f, 0.0f, 0.0f);
						hand.GetComponent <fingers> ().canBar = false;
					}
					if (tempTextNo == 1) {
						GetComponent<AudioSource> ().pitch=1+Random.Range(-0.1f,0.1f);
						GetComponent<AudioSource> ().Play ();
					
						
					}
					
				}
			} else if (GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [1] == "handCheck") {
				if (hand.GetComponent <fingers> ().capiche) {
					sayWhat = int.Parse (GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [2]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
					
					
				} else if (hand.GetComponent <fingers> ().thumbDown) {
					sayWhat = int.Parse (GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [3]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent <fingers> ().zap) {
					sayWhat = int.Parse (GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [4]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent <fingers> ().rock) {
					sayWhat = int.Parse (GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [5]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent <fingers> ().peace) {
					sayWhat = int.Parse (GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [6]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
			
			} else if (GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [1] == "talk") {
				if (hand.GetComponent <fingers> ().capiche || hand.GetComponent <fingers> ().peace || hand.GetComponent <fingers> ().thumbDown || hand.GetComponent <fingers> ().zap || hand.GetComponent <fingers> ().rock) {
					sayWhat = int.Parse (GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [2]);
					tempTextNo = 0;
					timer = waitTime + tempNo;
					
					
				}	
			} else if (GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [1] == "leave") {
				timer += Time.deltaTime;
				if (timer > waitTime + tempNo) {
					// A value of 100 or more in column 2 means that no row follows. A smaller
					// value becomes the row for the next visit, because tempTextNo is reset while
					// sayWhat is kept.
					int tempNumber = int.Parse (GetComponent<NurseDialogue1> ().jaggedArray [sayWhat] [2]);
					if(tempNumber<100){
						sayWhat = tempNumber;
						tempTextNo = 0;
						timer = waitTime + tempNo;
					}
					waitup=true;
					theBirdIsTheWord.GetComponent<Text> ().text = null;
					timer = 0;
					inRoom = false;
					this.transform.parent.GetComponent<CharactersInOut> ().walkNurse = true;
					this.transform.parent.GetComponent<CharactersInOut> ().nurseRight = true;
					// Putting the drip and wee objects back on every nurse exit makes each visit
					// restart them from their saved size and position.
					drip.transform.localScale=dripHeight;
					wee.transform.localScale=peeHeight;
					wee.transform.position=peePos;
					drip.transform.position=dripPos;
				}
			}	
		}
	}
}
