/*
 * Lowers the alpha of a black sprite from 1 at start. When fadeOut is set, it raises the alpha
 * back to 1 and loads whichScene, shifting heart's bleepSpeed if die is set.
 */
using UnityEngine;

public class fade : MonoBehaviour {

	public bool fadeIn = true;
	public bool fadeOut = false;
	float fadevar = 1;

	public bool die = true;
	public GameObject heart;
	public bool fast = false;
	public int whichScene;

	void Start () 
	{
	
	}

	void Update () 
	{
		if(fadeIn)
		{
			// At 0.2 per second the fade-in takes about 5 s; the fade-out at 0.1 per second takes
			// about 10 s.
			fadevar -= 0.2f * Time.deltaTime;
			GetComponent<SpriteRenderer>().color = new Color(0,0,0,fadevar);
			if(fadevar < 0)
			{
				fadeIn = false;
			}
		}
		else if(fadeOut)
		{
			fadevar += 0.1f * Time.deltaTime;
			if(fadevar >= 1)
			{
				print(whichScene);
				Application.LoadLevel(whichScene);
			}
			GetComponent<SpriteRenderer>().color = new Color(0,0,0,fadevar);
			// fast lowers bleepSpeed, otherwise it rises, by 0.01 per second.
			if(die == true)
			{
				if(fast == true)
				{
					heart.GetComponent<Beep>().bleepSpeed -= 0.01f * Time.deltaTime;
				}else
				{
					heart.GetComponent<Beep>().bleepSpeed += 0.01f * Time.deltaTime;
				}
			}
		}
	}
}
