using UnityEngine;
using UnityEngine.UI;

public class TotalVolume : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Every frame, the Scrollbar value from 0 to 1 becomes the global listener volume.
		AudioListener.volume = GetComponent<Scrollbar>().value;
	}
}
