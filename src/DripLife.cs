/*
 * Lowers this object's height by GoDownSpeed per second and moves it down by half as much, so its
 * bottom edge stays put. At zero height it clears the Text object and starts the Fade object's
 * fade-out, set to die and to scene 3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DripLife : MonoBehaviour {
	public float GoDownSpeed; //How fast will we fire it?
	// Use this for initialization
	void Start () {
		// A jitter of up to 0.001 either way gives each instance a slightly different speed.
		GoDownSpeed += Random.Range (-0.001f, 0.001f);
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.localScale.y <= 0.0f) {
			GameObject.Find ("Text").GetComponent<Text> ().text = null;
			GameObject tempFade=GameObject.Find("Fade");
			tempFade.GetComponent<fade>().die=true;
			tempFade.GetComponent<fade>().fast=false;
			tempFade.GetComponent<fade>().whichScene=3;
			tempFade.GetComponent<fade>().fadeOut=true;			
		} else {
			transform.localScale= new Vector3(transform.localScale.x,transform.localScale.y-GoDownSpeed*Time.deltaTime,transform.localScale.z);
			
			transform.position=new Vector3(transform.position.x,transform.position.y-GoDownSpeed*Time.deltaTime/2,transform.position.z);
		}
	}
}
