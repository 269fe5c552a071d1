/*
 * Button handlers that load scenes by build index 2, 0 or 7, or quit the application.
 */
using UnityEngine;
using UnityEngine.UI;

public class instrucMenuScript : MonoBehaviour {
	
	public Button playText, exittext, MainMenutext;

	// Use this for initialization
	void Start () {

		// Each field is replaced with the Button on that field's own GameObject.
		playText = playText.GetComponent<Button>();
		exittext = exittext.GetComponent<Button>();
		MainMenutext = MainMenutext.GetComponent<Button>();
		
	}
	
	public void playGame(){
		Application.LoadLevel(2);
	}
	
	public void exitGame(){
		Application.Quit();
	}
	public void MainMenu(){
		Application.LoadLevel (0);
	}
	public void Demo(){
		Application.LoadLevel (7);
	}
}
