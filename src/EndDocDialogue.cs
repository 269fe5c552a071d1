/*
 * Holds the closing lines in the layout EndDocManager reads: row 0 is a single leave row, so its
 * five sentences play and then the fade-out starts.
 */
using UnityEngine;

public class EndDocDialogue : MonoBehaviour {
	public string[][] jaggedArray;
	// Use this for initialization
	private int NumberOfDialogueOptions=10;
	void Start () {
		jaggedArray=new string[NumberOfDialogueOptions][];
		jaggedArray [0] = new string[7] {"Well, look at you!| You seem to be stable now.| To be honest, I really didn't think you'd make it.| But you've pulled through!| We'll probably be moving you to the general ward soon.","leave",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};//0
	}
}
