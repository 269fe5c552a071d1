/*
 * Slides this object 0.05 units per frame between y 0.98 and 3.6. It moves down only while no
 * visitor is active, the Nurse object's whichTalk is below 3, and days is 3 or 4. At the bottom it
 * sets downies and clears the nurse's waitup every frame. In every other case it rises and clears
 * downies until it reaches the top.
 */
using UnityEngine;

public class ButtonUpDown : MonoBehaviour {

	public bool downies;
	public GameObject Nurse;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if (GameObject.FindGameObjectWithTag ("GameController").GetComponent<CharactersInOut> ().activePeep == false && GameObject.Find("Nurse").GetComponent<NurseManager>().whichTalk<3) {
			if (GameObject.FindGameObjectWithTag ("GameController").GetComponent<CharactersInOut>().days > 2 && GameObject.FindGameObjectWithTag ("GameController").GetComponent<CharactersInOut>().days< 5) {
				if (transform.position.y > 0.98f) {
					transform.position = new Vector3 (transform.position.x, transform.position.y - 0.05f, transform.position.z);
				} else {
					downies = true;
					Nurse.GetComponent<NurseManager> ().waitup = false;
				}
			} else {
				if (transform.position.y < 3.6f) {
					transform.position = new Vector3 (transform.position.x, transform.position.y + 0.05f, transform.position.z);
					downies = false;
				}
			}
		} else {
			if (transform.position.y < 3.6f) {
				transform.position = new Vector3 (transform.position.x, transform.position.y + 0.05f, transform.position.z);
				downies = false;
			}
		}
	}
}
