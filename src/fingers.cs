/*
 * Reads keys 1 to 4 and Space as five fingers, shows the matching hand sprite, and turns a held
 * gesture into one of five flags that the dialogue managers read. While canBar is true, countUp
 * grows for the shape stored in tempCheckHolder, drains when the shape changes, and sets the
 * height of bar. When countUp passes both reactionTime and waitBarFill, the held shape's flag is
 * set, and it stays set until canBar goes false. A separate 1-2-3-Space shape held for 0.6 s sends
 * the nurse in through the GameController's CharactersInOut.
 */
using UnityEngine;
using UnityEngine.UI;

public class fingers : MonoBehaviour 
{
	public bool fing1;
	public bool fing2;
	public bool fing3;
	public bool fing4;
	public bool fing5;

	public bool capiche;
	public bool thumbDown;
	public bool zap;
	public bool rock;
	public bool peace; 
	/// <summary>
	/// Seconds the timed gesture has been held. It grows at 1 per second and drains at 1.5 per
	/// second, and may dip just below 0 before a new shape is adopted.
	/// </summary>
	float countUp = 0;
	public float reactionTime;
	/// <summary>
	/// While true, the finger flags are not re-read, so the shown shape stays fixed; it is only
	/// changed while countUp is growing.
	/// </summary>
	bool wait;

	public float waitReturn;

	public GameObject bar;
	public GameObject realBar;
	/// <summary>
	/// countUp at which the bar reaches full height; it is also a minimum hold time for every flag.
	/// </summary>
	public float waitBarFill;
	public float startbarheight; 
	public float startbarpos;

	private bool PlayOnce = true;

	public  Sprite[] hands;
	public  Sprite[] bonusHands;
	public  Sprite[] button;
	/// <summary>
	/// 1 to 5 for zap, thumbDown, capiche, rock and peace; 100 for every other shape, which never
	/// grows countUp.
	/// </summary>
	int handCheckNo = 0;

	/// <summary>
	/// Shape being timed. It starts at 0, which no shape uses, so the first frame with canBar true
	/// adopts the current shape after countUp drains past 0.
	/// </summary>
	int tempCheckHolder;


	/// <summary>
	/// Set by the dialogue managers; while it is false, the bar is empty and all five flags are
	/// cleared every frame.
	/// </summary>
	public bool canBar;
	float pointCounter;
	
	void Start () 
	{
		startbarheight = bar.transform.localScale.y;
		// countUp is still 0 here, so after its full height is recorded the bar starts at zero
		// height.
		bar.transform.localScale = new Vector3(bar.transform.localScale.x,startbarheight/waitBarFill*countUp,bar.transform.localScale.z);
		startbarpos = bar.transform.position.y;

	}
	
	void Update () 
	{
		// When this block is skipped, the fing values from the last frame read stay in force.
		if(wait == false)
		{
			if(Input.GetKey(KeyCode.Alpha1))
				fing1 = true;
			else
				fing1 = false;
			if(Input.GetKey(KeyCode.Alpha2))
				fing2 = true;
			else
				fing2 = false;
			if(Input.GetKey(KeyCode.Alpha3))
				fing3 = true;
			else
				fing3 = false;
			if(Input.GetKey(KeyCode.Alpha4))
				fing4 = true;
			else
				fing4 = false;
			if(Input.GetKey(KeyCode.Space))
				fing5 = true;
			else
				fing5 = false;
		}
		
		{
			// pointCounter counts only an unbroken hold of the pointing shape.
			float pointHeld = pointCounter;
			pointCounter = 0;
			// Shapes are tested in order and the first match wins. A flag needs countUp past both
			// thresholds; for example, with reactionTime 0.5 and waitBarFill 1, the flag sets
			// after just over 1 s of growth.
			if(fing1 == true && fing2 == true && fing3 == false && fing4 == true && fing5 == true)
			{
				handCheckNo = 1;
				GetComponent<SpriteRenderer>().sprite = hands[3];
				if(countUp > reactionTime && countUp > waitBarFill)
				{
					zap = true;
				}
			}
			else if(fing1 == true && fing2 == true && fing3 == true && fing4 == true && fing5 == false)
			{
				handCheckNo = 2;
				GetComponent<SpriteRenderer>().sprite = hands[2];
				if(countUp > reactionTime && countUp > waitBarFill)
				{
					thumbDown = true;
				}
			}
			else if(fing1 == false && fing2 == false && fing3 == false && fing4 == true && fing5 == true)
			{
				handCheckNo = 3;
				GetComponent<SpriteRenderer>().sprite = hands[1];
				if(countUp > reactionTime && countUp > waitBarFill)
				{
					capiche = true;
				}
			}
			else if(fing1 == false && fing2 == true && fing3 == true && fing4 == false)
			{
				handCheckNo = 4;
				GetComponent<SpriteRenderer>().sprite = hands[4];
				if(countUp > reactionTime && countUp > waitBarFill)
				{
					rock = true;
				}
			}
			else if(fing1 == true && fing2 == true && fing3 == false && fing4 == false && fing5 == true)
			{
				handCheckNo = 5;
				GetComponent<SpriteRenderer>().sprite = hands[5];
				if(countUp > reactionTime && countUp > waitBarFill)
				{
					peace = true;
				}
			}
			else if(fing1 == true && fing2 == true && fing3 == true && fing4 == false && fing5 == true)
			{
				handCheckNo = 100;
				GetComponent<SpriteRenderer>().sprite = hands[6];
				transform.FindChild("Button").GetComponent<SpriteRenderer>().sprite = button[1];

				pointCounter = pointHeld + Time.deltaTime;
				// Setting activePeep true makes this condition fail on later frames, so the nurse
				// is sent once until activePeep is false again.
				if(pointCounter > 0.6f && GameObject.FindGameObjectWithTag("GameController").GetComponent<CharactersInOut>().nurseRight == false && GameObject.FindGameObjectWithTag("GameController").GetComponent<CharactersInOut>().activePeep == false && GameObject.FindGameObjectWithTag("GameController").GetComponent<CharactersInOut>().days > 2 && GameObject.Find("Nurse").GetComponent<NurseManager>().whichTalk < 3 && GetComponentInChildren<ButtonUpDown>().downies == true)
				{
					GameObject.FindGameObjectWithTag("GameController").GetComponent<CharactersInOut>().walkNurse = true;
					GameObject.FindGameObjectWithTag("GameController").GetComponent<CharactersInOut>().activePeep = true;
					PlayOnce = true;
					if(PlayOnce == true)
					{
						GetComponent<AudioSource>().Play();
						PlayOnce = false;
					}
				}

			} else {

				transform.FindChild ("Button").GetComponent<SpriteRenderer> ().sprite = button [0];
				handCheckNo = 100;

				// Every remaining combination with at least one key has its own bonusHands sprite,
				// so hands[0] shows only when no key is held; bonusHands needs 24 entries.
				if (fing1 == true && fing2 == false && fing3 == false && fing4 == false && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [0];
				else if (fing1 == false && fing2 == true && fing3 == false && fing4 == false && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [1];
				else if (fing1 == false && fing2 == false && fing3 == true && fing4 == false && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [2];
				else if (fing1 == false && fing2 == false && fing3 == false && fing4 == true && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [3];
				else if (fing1 == false && fing2 == false && fing3 == false && fing4 == false && fing5 == true)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [4];
				else if (fing1 == true && fing2 == true && fing3 == false && fing4 == false && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [5];
				else if (fing1 == true && fing2 == false && fing3 == true && fing4 == false && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [6];
				else if (fing1 == true && fing2 == false && fing3 == false && fing4 == true && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [7];
				else if (fing1 == true && fing2 == false && fing3 == false && fing4 == false && fing5 == true)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [8];
				else if (fing1 == false && fing2 == true && fing3 == false && fing4 == true && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [9];
				else if (fing1 == false && fing2 == true && fing3 == false && fing4 == false && fing5 == true)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [10];
				else if (fing1 == false && fing2 == false && fing3 == true && fing4 == true && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [11];
				else if (fing1 == false && fing2 == false && fing3 == true && fing4 == false && fing5 == true)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [12];
				else if (fing1 == true && fing2 == true && fing3 == true && fing4 == false && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [13];
				else if (fing1 == false && fing2 == true && fing3 == true && fing4 == true && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [14];
				else if (fing1 == false && fing2 == false && fing3 == true && fing4 == true && fing5 == true)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [15];
				else if (fing1 == true && fing2 == false && fing3 == false && fing4 == true && fing5 == true)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [16];
				else if (fing1 == false && fing2 == true && fing3 == false && fing4 == true && fing5 == true)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [17];
				else if (fing1 == true && fing2 == false && fing3 == true && fing4 == false && fing5 == true)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [18];
				else if (fing1 == false && fing2 == true && fing3 == true && fing4 == true && fing5 == true)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [19];
				else if (fing1 == true && fing2 == true && fing3 == true && fing4 == true && fing5 == true)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [20];
				else if (fing1 == true && fing2 == false && fing3 == true && fing4 == true && fing5 == true)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [21];
				else if (fing1 == true && fing2 == false && fing3 == true && fing4 == true && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [22];
				else if (fing1 == true && fing2 == true && fing3 == false && fing4 == true && fing5 == false)
					GetComponent<SpriteRenderer> ().sprite = bonusHands [23];
				else
					GetComponent<SpriteRenderer> ().sprite = hands [0];
				
			}
		}

		// With realBar inactive, only the bar is hidden; countUp and the flags keep their values.
		if(realBar.active == true)
		{
		if(canBar == true)
		{
			if(handCheckNo == tempCheckHolder)
			{
				// handCheckNo < 6 limits growth to the five gestures. Stopping once a flag is set
				// caps countUp just above the larger of reactionTime and waitBarFill.
				if(zap == false && capiche == false && thumbDown == false && rock == false && peace == false && handCheckNo < 6)
				{
					countUp += Time.deltaTime;
					// Key reading stays frozen until countUp passes waitReturn, then resumes so a
					// new shape can start draining the bar.
					if(countUp > waitReturn)
					{
						wait = false;
					}
					else 
					{
						wait = true;
					}
				}
				
			}else{
				
				// A different shape drains countUp at 1.5 per second, so 0.9 s of hold drains in
				// 0.6 s; only at 0 or below does the new shape become the one timed.
				countUp -= (Time.deltaTime*1.5f);
				if(countUp <= 0)
				{
					tempCheckHolder = handCheckNo;
				}
			}
			if(countUp > 0)
			{
				// The scale is startbarheight/waitBarFill times negative countUp, so the bar
				// reaches its recorded height, flipped, when countUp equals waitBarFill; the
				// position moves 275 units per second of countUp.
				bar.transform.localScale = new Vector3(bar.transform.localScale.x, startbarheight/waitBarFill*-countUp, bar.transform.localScale.z);
				bar.transform.position = new Vector3(bar.transform.position.x, startbarpos - 390-countUp*275, bar.transform.position.z);
			}
			else
			{
				bar.transform.localScale = new Vector3(bar.transform.localScale.x,0,bar.transform.localScale.z);	
				
			}
		}else
		{
			bar.transform.localScale = new Vector3(bar.transform.localScale.x,0,bar.transform.localScale.z);
			countUp = 0;
			// This is the only place the flags are cleared, so any flag set above in this frame is
			// undone while canBar is false.
			capiche = false;
			peace = false;
			rock = false;
			zap = false;
			thumbDown = false;
		}
		}
		else
		{
			bar.transform.localScale = new Vector3(bar.transform.localScale.x,0,bar.transform.localScale.z);
		}
	}
}
