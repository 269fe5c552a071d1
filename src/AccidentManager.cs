/*
 * Plays the AccidentDialogue script while inRoom is set; sayWhat is the current row and tempTextNo
 * counts how many of its lines have been shown. A line appears once timer passes waitTime plus a
 * delay based on the previous line's length, and Tab can cut the wait short. After a row's last
 * line, "handCheck" and "talk" rows wait for a gesture flag on the hand's fingers component and
 * jump to the row it selects. "leave" and "die" rows instead end the visit through CharactersInOut
 * or the Fade object.
 */
using UnityEngine;
using UnityEngine.UI;

public class AccidentManager : MonoBehaviour {
	public bool inRoom;
	public int sayWhat;
	public int tempTextNo;
	float timer = 0.0f;
	/// <summary>
	/// Overwritten every frame by BarToSpeed with its scrollbar value times four.
	/// </summary>
	public float waitTime;
	public GameObject hand;
	public GameObject theBirdIsTheWord;
	float tempNo;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if (inRoom) {
			string[] tempArraySplit = GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [0].Split ('|');

			if (tempTextNo < tempArraySplit.Length) {
				timer += Time.deltaTime;
				// Extra delay grows with the previous line's length, 0.025 s per character; a
				// 40-character line adds 1 s. Before the first line there is none, so tempNo keeps
				// its old value then.
				if (tempTextNo - 1 >= 0) {
					tempNo = tempArraySplit [tempTextNo - 1].Length * 0.025f;

				}

				// Tab only counts once a fifth of waitTime has passed, which is 0.4 s when
				// waitTime is 2. It lifts timer exactly to the threshold, so the strict check
				// below fails this frame and the line appears on the next one.
				if (Input.GetKeyDown (KeyCode.Tab) && timer > waitTime / 5f) {
					timer = waitTime + tempNo;
				}
				if (timer > waitTime + tempNo) {
					Text tempText = theBirdIsTheWord.GetComponent<Text> ();
					tempText.text = tempArraySplit [tempTextNo];
					tempTextNo++;

					timer = 0;
					// The last line of a row that still expects a gesture turns blue and enables
					// canBar on fingers; every other line is black with canBar off.
					if (tempTextNo == tempArraySplit.Length && GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [1] != "leave" && GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [1] != "die") {
						tempText.color = new Color (0.3f, 0.3f, 0.7f);
						hand.GetComponent<fingers> ().canBar = true;
					} else {
						tempText.color = new Color (0f, 0f, 0f);
						hand.GetComponent<fingers> ().canBar = false;
					}
					// The AudioSource plays once per row, on its first line, with the pitch
					// shifted by up to 0.1 either way.
					if (tempTextNo == 1) {
						GetComponent<AudioSource> ().pitch = 1f + Random.Range (-0.1f, 0.1f);
						GetComponent<AudioSource> ().Play ();
					}
				}
			} else {
			if (GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [1] == "handCheck") {
				// Flags are tried in this order, so when several are set at once the earliest one
				// wins, for example capiche over peace.
				if (hand.GetComponent<fingers> ().capiche) {
					sayWhat = int.Parse(GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [2]);

					tempTextNo = 0;
					// Setting timer to the threshold makes the next row's first line appear one
					// frame later, without the usual pause.
					timer = waitTime + tempNo;
				} else if (hand.GetComponent<fingers> ().thumbDown) {
					sayWhat = int.Parse(GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [3]);

					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent<fingers> ().zap) {
					sayWhat = int.Parse(GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [4]);

					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent<fingers> ().rock) {
					sayWhat = int.Parse(GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [5]);

					tempTextNo = 0;
					timer = waitTime + tempNo;
				} else if (hand.GetComponent<fingers> ().peace) {
					sayWhat = int.Parse(GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [6]);

					tempTextNo = 0;
					timer = waitTime + tempNo;
				}

			} else if (GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [1] == "talk") {
				if (hand.GetComponent<fingers> ().capiche || hand.GetComponent<fingers> ().peace || hand.GetComponent<fingers> ().thumbDown || hand.GetComponent<fingers> ().zap || hand.GetComponent<fingers> ().rock) {
					sayWhat = int.Parse(GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [2]);

					tempTextNo = 0;
					timer = waitTime + tempNo;
				}
			} else if (GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [1] == "leave") {
				// The last line stays on screen for one more full delay before the text clears.
				timer += Time.deltaTime;

				if (timer > waitTime + tempNo) {
					theBirdIsTheWord.GetComponent<Text> ().text = null;
					timer = 0;
					inRoom = false;
					// Setting both flags together starts CharactersInOut's walk-out leg for this
					// visitor.
					transform.parent.GetComponent<CharactersInOut> ().walkAccident = true;
					transform.parent.GetComponent<CharactersInOut> ().accidentRight = true;

				}
			}else if (GetComponent<AccidentDialogue> ().jaggedArray [sayWhat] [1] == "die") {
				timer += Time.deltaTime;

				if (timer > waitTime + tempNo) {
					theBirdIsTheWord.GetComponent<Text> ().text = null;
					// Runs every frame once the delay is over; repeated writes set the same values.
					GameObject.Find("Fade").GetComponent<fade>().die = true;
					GameObject.Find("Fade").GetComponent<fade>().fast = true;
					GameObject.Find("Fade").GetComponent<fade>().fadeOut = true;
					GameObject.Find("Fade").GetComponent<fade>().whichScene = 4;
				}
			}
		}
	}
}
}
