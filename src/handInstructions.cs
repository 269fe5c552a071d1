/*
 * Shows on a UI Image the hand shape for the keys 1 to 4 and Space held right now. It uses the
 * same shape tests and sprite indices as fingers but has no timing, bar or gesture flags. The keys
 * are read fresh every frame, so the image never lags or freezes.
 */
using UnityEngine;
using UnityEngine.UI;

public class handInstructions : MonoBehaviour 
{
	/// <summary>
	/// Key states for 1, 2, 3, 4 and Space, rewritten every frame.
	/// </summary>
	public bool fing1;
	public bool fing2;
	public bool fing3;
	public bool fing4;
	public bool fing5;
	
	/// <summary>
	/// Needs at least 7 sprites: 0 for no keys, 1 to 5 for capiche, thumbDown, zap, rock and peace,
	/// and 6 for the 1-2-3-Space shape.
	/// </summary>
	public  Sprite[] hands;
	/// <summary>
	/// Needs at least 24 sprites, one for each key combination that is neither a gesture shape nor
	/// no keys.
	/// </summary>
	public  Sprite[] bonusHands;

	void Update () 
	{
		if(Input.GetKey(KeyCode.Alpha1))
			fing1 = true;
		else
			fing1 = false;
		if(Input.GetKey(KeyCode.Alpha2))
			fing2 = true;
		else
			fing2 = false;
		if(Input.GetKey(KeyCode.Alpha3))
			fing3 = true;
		else
			fing3 = false;
		if(Input.GetKey(KeyCode.Alpha4))
			fing4 = true;
		else
			fing4 = false;
		if(Input.GetKey(KeyCode.Space))
			fing5 = true;
		else
			fing5 = false;
		
		// Tests run in order and the first match wins, with the six named shapes first. Each of
		// the other 24 combinations with at least one key gets its own bonusHands sprite, so
		// hands[0] shows only when nothing is held.
		if(fing1 == true && fing2 == true && fing3 == false && fing4 == true && fing5 == true)
		{
			GetComponent<Image>().sprite = hands[3];
		}
		else if(fing1 == true && fing2 == true && fing3 == true && fing4 == true && fing5 == false)
		{
			GetComponent<Image>().sprite = hands[2];
		}
		else if(fing1 == false && fing2 == false && fing3 == false && fing4 == true && fing5 == true)
		{
			GetComponent<Image>().sprite = hands[1];
		}
		else if(fing1 == false && fing2 == true && fing3 == true && fing4 == false)
		{
			GetComponent<Image>().sprite = hands[4];
		}
		else if(fing1 == true && fing2 == true && fing3 == false && fing4 == false && fing5 == true)
		{
			GetComponent<Image>().sprite = hands[5];
		}
		else if(fing1 == true && fing2 == true && fing3 == true && fing4 == false && fing5 == true)
		{
			GetComponent<Image>().sprite = hands[6];
		}
		else if(fing1 == true && fing2 == false && fing3 == false && fing4 == false && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[0];
		else if(fing1 == false && fing2 == true && fing3 == false && fing4 == false && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[1];
		else if(fing1 == false && fing2 == false && fing3 == true && fing4 == false && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[2];
		else if(fing1 == false && fing2 == false && fing3 == false && fing4 == true && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[3];
		else if(fing1 == false && fing2 == false && fing3 == false && fing4 == false && fing5 == true)
			GetComponent<Image>().sprite = bonusHands[4];
		else if(fing1 == true && fing2 == true && fing3 == false && fing4 == false && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[5];
		else if(fing1 == true && fing2 == false && fing3 == true && fing4 == false && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[6];
		else if(fing1 == true && fing2 == false && fing3 == false && fing4 == true && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[7];
		else if(fing1 == true && fing2 == false && fing3 == false && fing4 == false && fing5 == true)
			GetComponent<Image>().sprite = bonusHands[8];
		else if(fing1 == false && fing2 == true && fing3 == false && fing4 == true && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[9];
		else if(fing1 == false && fing2 == true && fing3 == false && fing4 == false && fing5 == true)
			GetComponent<Image>().sprite = bonusHands[10];
		else if(fing1 == false && fing2 == false && fing3 == true && fing4 == true && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[11];
		else if(fing1 == false && fing2 == false && fing3 == true && fing4 == false && fing5 == true)
			GetComponent<Image>().sprite = bonusHands[12];
		else if(fing1 == true && fing2 == true && fing3 == true && fing4 == false && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[13];
		else if(fing1 == false && fing2 == true && fing3 == true && fing4 == true && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[14];
		else if(fing1 == false && fing2 == false && fing3 == true && fing4 == true && fing5 == true)
			GetComponent<Image>().sprite = bonusHands[15];
		else if(fing1 == true && fing2 == false && fing3 == false && fing4 == true && fing5 == true)
			GetComponent<Image>().sprite = bonusHands[16];
		else if(fing1 == false && fing2 == true && fing3 == false && fing4 == true && fing5 == true)
			GetComponent<Image>().sprite = bonusHands[17];
		else if(fing1 == true && fing2 == false && fing3 == true && fing4 == false && fing5 == true)
			GetComponent<Image>().sprite = bonusHands[18];
		else if(fing1 == false && fing2 == true && fing3 == true && fing4 == true && fing5 == true)
			GetComponent<Image>().sprite = bonusHands[19];
		else if(fing1 == true && fing2 == true && fing3 == true && fing4 == true && fing5 == true)
			GetComponent<Image>().sprite = bonusHands[20];
		else if(fing1 == true && fing2 == false && fing3 == true && fing4 == true && fing5 == true)
			GetComponent<Image>().sprite = bonusHands[21];
		else if(fing1 == true && fing2 == false && fing3 == true && fing4 == true && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[22];
		else if(fing1 == true && fing2 == true && fing3 == false && fing4 == true && fing5 == false)
			GetComponent<Image>().sprite = bonusHands[23];
		else
			GetComponent<Image>().sprite = hands[0];
	}
}
