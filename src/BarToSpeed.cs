/*
 * Every frame, turns its Scrollbar value into a pause length (value times four, so 0 to 4) and
 * writes it to waitTime on all six dialogue managers. One slider therefore sets how long every
 * speaker waits between lines.
 */
using UnityEngine;
using UnityEngine.UI;
public class BarToSpeed : MonoBehaviour {

	public GameObject doc1;
	public GameObject doc2;
	public GameObject Nurse;
	public GameObject Jeff;
	public GameObject Mom;
	public GameObject Priest;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	float tempFloat = GetComponent<Scrollbar>().value*4;

		doc1.GetComponent<DocManager> ().waitTime = tempFloat;
		doc2.GetComponent<EndDocManager> ().waitTime = tempFloat;
		Nurse.GetComponent<NurseManager> ().waitTime = tempFloat;
		Jeff.GetComponent<AccidentManager> ().waitTime = tempFloat;
		Mom.GetComponent<momManager> ().waitTime = tempFloat;
		Priest.GetComponent<PriestManager> ().waitTime = tempFloat;
	}
}
