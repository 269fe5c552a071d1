/*
 * Start-menu button handlers: playGame loads build index 2, Instruct loads index 1, and exitGame
 * quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class startmenuScript : MonoBehaviour {
	
	public Button playText, exittext, instructtext;

	// Use this for initialization
	void Start () {
		
		// Each field is replaced with the Button on its own GameObject.
		playText = playText.GetComponent<Button>();
		exittext = exittext.GetComponent<Button>();
		instructtext = instructtext.GetComponent<Button>();
		
	}
	
	public void playGame(){
		Application.LoadLevel(2);
	}
	
	public void exitGame(){
		Application.Quit();
	}
	public void Instruct(){
		Application.LoadLevel(1);
	}
}
