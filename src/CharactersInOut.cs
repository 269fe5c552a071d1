/*
 * Drives the day cycle and walks each visitor in and out. While activePeep is false, countUp
 * climbs past countUpTo, and then the visitor for the current days value (1 to 5) gets inRoom and
 * a walk flag. Once the five checked managers all report inRoom false, countUp runs back below
 * zero, days goes up, and the next wait uses countTo. Each walk moves an object right at 1 unit
 * per second with a small sine bob, and later back left. The nurse's walks are cued from
 * DocManager's sayWhat and tempTextNo.
 */
using UnityEngine;

public class CharactersInOut : MonoBehaviour {

	public GameObject Doc;
	public GameObject Nurse;
	public GameObject Mom;
	public GameObject Priest;
	public GameObject Accident;
	public int days = 1;
	public GameObject endDoc;

	public bool walkDoc = false;
	public bool walkEndDoc = false;
	public bool walkNurse = false;
	public bool walkMom = false;
	public bool walkPriest = false;
	public bool walkAccident = false;
	public float walkTimer;
	public float walkTimer1;
	public bool docRight = false;
	public bool momRight = false;
	public bool priestRight = false;
	public bool accidentRight = false;
	public bool nurseRight = false;
	float countUp = 0.0f;
	/// <summary>
	/// Defaults to 0, so the day-one visitor is sent in on the first frame; every later wait uses
	/// countTo.
	/// </summary>
	float countUpTo;
	public float countTo;

	float footCountUp = 0.6f;
	public bool activePeep = false;
	bool nurseOnce = false;

	float footTime = 0.0f;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (activePeep == false) {
			countUp += Time.deltaTime;
			if (countUp > countUpTo) {
				activePeep = true;
				if (days == 1) {
					walkDoc = true;
					Doc.GetComponent<DocManager> ().inRoom = true;
					activePeep	 = true;
				} else if (days == 2) {
					walkMom = true;
					Mom.GetComponent<momManager> ().inRoom = true;
					activePeep = true;
				} else if (days == 3) {
					walkPriest = true;
					Priest.GetComponent<PriestManager> ().inRoom = true;
					activePeep = true;
				} else if (days == 4) {
					walkAccident = true;
					Accident.GetComponent<AccidentManager> ().inRoom = true;
					activePeep = true;
				}
				else if (days == 5) {
					walkEndDoc = true;
					endDoc.GetComponent<EndDocManager> ().inRoom = true;
					activePeep = true;
				}
			}
		} else {
			if (Doc.GetComponent<DocManager> ().inRoom == false && Mom.GetComponent<momManager> ().inRoom == false && Priest.GetComponent<PriestManager> ().inRoom == false && Accident.GetComponent<AccidentManager> ().inRoom == false && Nurse.GetComponent<NurseManager> ().inRoom == false) {
				// countUp falls from the value it had when the visitor entered, so the gap after a
				// visit matches the wait before it.
				countUp -= Time.deltaTime;
				if (countUp < 0) {
					// days also rises when the doctor finishes walking out, and falls when the
					// nurse does.
					days++;
					countUpTo = countTo;
					activePeep = false;
				}
			}
		}

		// Footsteps: while any walk flag is set, the AudioSource plays every 0.6 s at pitch 0.5
		// plus or minus 0.05.
		if (walkDoc == true || walkEndDoc == true || walkMom == true || walkNurse == true || walkAccident == true || walkPriest == true) {
			footTime += Time.deltaTime;
			if (footTime > footCountUp) {
				footTime = 0.0f;
				GetComponent<AudioSource>().pitch = (0.5f+Random.Range(-0.05f,0.05f));
				GetComponent<AudioSource> ().Play ();			
			}
		}
		// Cues the nurse's walk-in from the doctor's dialogue position; this fires on every frame
		// those values hold and sets the same flag each time.
		if (Doc.GetComponent<DocManager> ().sayWhat == 6 && Doc.GetComponent<DocManager> ().tempTextNo == 5) {
			walkNurse = true;

		}
		if (Doc.GetComponent<DocManager> ().sayWhat == 7 || Doc.GetComponent<DocManager> ().sayWhat == 8 || Doc.GetComponent<DocManager> ().sayWhat == 9 || Doc.GetComponent<DocManager> ().sayWhat == 10 || Doc.GetComponent<DocManager> ().sayWhat == 11) {
			// At the same point in rows 7 to 11, a walking nurse is turned to head out, and a
			// standing one starts walking again in whatever direction nurseRight already holds.
			if (Doc.GetComponent<DocManager> ().tempTextNo == 7) {
				if (walkNurse) {
					nurseRight = true;
				} else {
					walkNurse = true;
				}
			}
		} 
		if (walkDoc) {
			if (docRight == false) {
				walkTimer += Time.deltaTime;
				// The doctor, mom, priest and accident walks all share walkTimer. It counts up on
				// the way in and back down to about zero on the way out, so both legs take about
				// 10 s.
				if (walkTimer > 10f) {
					docRight = true;
					walkDoc = false;
				}
			} else {
				walkTimer -= Time.deltaTime;
				if (walkTimer <= 0f) {
					docRight = false;
					walkDoc = false;
					days++;
				}
			}

			if (docRight == false) {
				// The bob adds sin(walkTimer * 10) / 400 to y each frame, which is at most 0.0025
				// units per step.
				Doc.transform.position = new Vector3 (Doc.transform.position.x + 1f * Time.deltaTime, Doc.transform.position.y +( Mathf.Sin (walkTimer * 10f) / 400f), Doc.transform.position.z);
			} else {
				Doc.transform.position = new Vector3 (Doc.transform.position.x - 1f * Time.deltaTime, Doc.transform.position.y +( Mathf.Sin (walkTimer * 10f) / 400f), Doc.transform.position.z);

			}
		}


		if (walkEndDoc) {
			// Walks right only; after 10 s the flag clears and walkTimer returns to 0.
			walkTimer += Time.deltaTime;
			if (walkTimer > 10f) {
				walkEndDoc = false;
				walkTimer = 0.0f;
			}

			Doc.transform.position = new Vector3 (Doc.transform.position.x + 1f * Time.deltaTime, Doc.transform.position.y +( Mathf.Sin (walkTimer * 10f) / 400f), Doc.transform.position.z);
		}


		// Same two-leg pattern as the doctor, with a smaller bob (divisor 450) and no change to
		// days. The way out begins only when walkMom is set again while momRight is true.
		if (walkMom) {
			if (momRight == false) {
				walkTimer += Time.deltaTime;
				if (walkTimer > 10f) {
					momRight = true;
					walkMom = false;
				}
			} else {
				walkTimer -= Time.deltaTime;
				if (walkTimer <= 0f) {
					momRight = false;
					walkMom = false;
				}
			}

			if (momRight == false) {
				Mom.transform.position = new Vector3 (Mom.transform.position.x + 1f * Time.deltaTime, Mom.transform.position.y +( Mathf.Sin (walkTimer * 10f) / 450f), Mom.transform.position.z);
			} else {
				Mom.transform.position = new Vector3 (Mom.transform.position.x - 1f * Time.deltaTime, Mom.transform.position.y +( Mathf.Sin (walkTimer * 10f) / 450f), Mom.transform.position.z);

			}
		}

		if (walkNurse) {
			// The nurse has her own walkTimer1, so her walk can overlap the doctor's. inRoom is
			// forced on for every frame of either leg.
			Nurse.GetComponent<NurseManager>().inRoom = true;
			if (nurseRight) {
				walkTimer1 -= Time.deltaTime;
			} else {
				walkTimer1 += Time.deltaTime;
			}

			// The walk in ends after 8.5 s, with nurseRight set so that her next walk heads left.
			if (walkTimer1 > 8.5f && !nurseRight) {
				walkNurse = false;
				nurseRight = true;
			} else if (walkTimer1 < 0.0f && nurseRight) {
				// Finishing the walk out clears inRoom, advances whichTalk and takes one off days.
				walkNurse = false;
				nurseRight = false;
				Nurse.GetComponent<NurseManager>().inRoom = false;
				Nurse.GetComponent<NurseManager>().whichTalk++;
				days--;
			}
			if (!nurseRight) {
				Nurse.transform.position = new Vector3 (Nurse.transform.position.x + 1f * Time.deltaTime, Nurse.transform.position.y +( Mathf.Sin (walkTimer1 * 10f) / 300f), Nurse.transform.position.z);
			} else {
				Nurse.transform.position = new Vector3 (Nurse.transform.position.x - 1f * Time.deltaTime, Nurse.transform.position.y +( Mathf.Sin (walkTimer1 * 10f) / 300f), Nurse.transform.position.z);

			}
		}

		if (walkPriest) {
			if (priestRight == false) {
				walkTimer += Time.deltaTime;
				if (walkTimer > 10f) {
					priestRight = true;
					walkPriest = false;
				}
			} else {
				walkTimer -= Time.deltaTime;
				if (walkTimer <= 0f) {
					priestRight = false;
					walkPriest = false;
				}
			}

			if (priestRight == false) {
				Priest.transform.position = new Vector3 (Priest.transform.position.x + 1f * Time.deltaTime, Priest.transform.position.y +( Mathf.Sin (walkTimer * 10f) / 450f), Priest.transform.position.z);
			} else {
				Priest.transform.position = new Vector3 (Priest.transform.position.x - 1f * Time.deltaTime, Priest.transform.position.y +( Mathf.Sin (walkTimer * 10f) / 450f), Priest.transform.position.z);

			}
		}

		// AccidentManager sets walkAccident and accidentRight together to start this leg out.
		if (walkAccident) {
			if (accidentRight == false) {
				walkTimer += Time.deltaTime;
				if (walkTimer > 10f) {
					accidentRight = true;
					walkAccident = false;
				}
			} else {
				walkTimer -= Time.deltaTime;
				if (walkTimer <= 0f) {
					accidentRight = false;
					walkAccident = false;
				}
			}

			if (accidentRight == false) {
				Accident.transform.position = new Vector3 (Accident.transform.position.x + 1f * Time.deltaTime, Accident.transform.position.y +( Mathf.Sin (walkTimer * 10f) / 450f), Accident.transform.position.z);
			} else {
				Accident.transform.position = new Vector3 (Accident.transform.position.x - 1f * Time.deltaTime, Accident.transform.position.y +( Mathf.Sin (walkTimer * 10f) / 450f), Accident.transform.position.z);

			}
		}
	}

}
