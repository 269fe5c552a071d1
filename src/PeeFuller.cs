using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Urine bag that grows from a small height back to its scene height; reaching that height ends the
/// game like the empty drip does.
/// </summary>
public class PeeFuller : MonoBehaviour {
	public float GoUpSpeed; //How fast will we fire it?
	private float startHeight;
	// Use this for initialization
	void Start () {
		// A random offset of up to 0.001 on the fill rate keeps each run slightly different.
		GoUpSpeed += Random.Range (-0.001f, 0.001f);
		startHeight=transform.localScale.y;
		transform.localScale= new Vector3(transform.localScale.x,0.3f,transform.localScale.z);
		// Shifting down by half the height it lost puts the shrunken bag at the bottom instead of
		// floating in the middle.
		transform.position=new Vector3(transform.position.x,transform.position.y-(startHeight-0.3f)/2,transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		// Compared against the scene height read at Start, not the 0.2 that NurseManager resets
		// to.
		if (transform.localScale.y >= startHeight) {
			GameObject.Find ("Text").GetComponent<Text> ().text = null;
			GameObject tempFade=GameObject.Find("Fade");
			tempFade.GetComponent<fade>().die=true;
			tempFade.GetComponent<fade>().fast=false;
			tempFade.GetComponent<fade>().whichScene=3;
			tempFade.GetComponent<fade>().fadeOut=true;			
		} else {
			transform.localScale= new Vector3(transform.localScale.x,transform.localScale.y+GoUpSpeed*Time.deltaTime,transform.localScale.z);
			
			// Rising by half the growth keeps the bottom edge fixed while the bag scales about its
			// centre.
			transform.position=new Vector3(transform.position.x,transform.position.y+GoUpSpeed*Time.deltaTime/2,transform.position.z);

		}
	}
}
