/*
 * Escape or cont toggles Time.timeScale between 0 and 1. While paused, OnGUI shows EueEye and
 * disables the CharactersInOut found on ppl in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class escape : MonoBehaviour {

	private bool paused;
	public GameObject EueEye;
	public GameObject ppl;
	public CharactersInOut scriptCharactersInOut;

	// Use this for initialization
	void Start () {
		scriptCharactersInOut = ppl.GetComponent<CharactersInOut>();
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape)) {
			paused = togglePause();
		}
	}

	public void cont(){
		paused = togglePause ();

	}


	void OnGUI() {
		if(paused) {
			EueEye.SetActive(true);
			scriptCharactersInOut.enabled = false;
		}else{
			EueEye.SetActive(false);
			scriptCharactersInOut.enabled = true;
		}
	}

	/// <summary>
	/// Returns the new paused state; any time scale other than 0 counts as running and becomes 0.
	/// </summary>
	bool togglePause() {
		if (Time.timeScale == 0.0f) {
			Time.timeScale = 1.0f;
			return false;
		}
		else {
			Time.timeScale = 0.0f;
			return true;
		}
	}


}
