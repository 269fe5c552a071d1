/*
 * Button handlers: Menu loads build index 0 and Exit quits.
 */
using UnityEngine;

public class applicationManager : MonoBehaviour {
	public void Menu(){
	Application.LoadLevel (0);
	}
	public void  Exit() {
	Application.Quit ();
	}
	}
