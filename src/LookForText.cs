using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the speech image only while the dialogue text holds something.
/// </summary>
public class LookForText : MonoBehaviour {
	public GameObject texties;
	public GameObject image;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A text set to null reads back as empty in a UI Text, so cleared dialogue hides the image
		// too.
		if (texties.GetComponent<Text>().text==string.Empty) {
			image.SetActive(false);
		}
		else{
			image.SetActive(true);
		}
	}
}
