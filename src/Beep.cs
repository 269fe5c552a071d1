/*
 * Steps this SpriteRenderer through a sprite loop, advancing one frame every bleepSpeed seconds.
 * While bleepSpeed is at least speedToFlatLine, it cycles bleepy and plays audi[0] each time
 * Frames steps to 5. Below that, it cycles flat and plays audi[1] only the first time that loop
 * wraps. Both loops share the Frames index.
 */
using UnityEngine;

public class Beep : MonoBehaviour {

	public float bleepSpeed;
	public float speedToFlatLine;
	public Sprite[] bleepy;
	public Sprite[] flat;
	int Frames = 0;
	float timer = 0.0f;
	bool bleep = false;
	public AudioClip[] audi;
	bool Once = false;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		AudioSource audi1 = GetComponent<AudioSource> ();
		timer += Time.deltaTime;
		if (timer >= bleepSpeed) {
			timer = 0.0f;
			if (bleepSpeed < speedToFlatLine) {
				if (Frames >= flat.Length - 1) {
					Frames = 0;
					if (Once == false) {
						GetComponent<AudioSource> ().clip = audi [1];
						audi1.Play ();
						Once = true;
					}
				} else {
					Frames++;
				}
				GetComponent<SpriteRenderer> ().sprite = flat [Frames];
			} else {
				if (Frames >= bleepy.Length - 1) {
					Frames = 0;
				} else {
					Frames++;
					if (Frames == 5) {
						GetComponent<AudioSource> ().clip = audi [0];
						audi1.Play ();
					}
				}
				GetComponent<SpriteRenderer> ().sprite = bleepy [Frames];
			}
		}
	}
}
