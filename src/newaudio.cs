using UnityEngine;

public class newaudio : MonoBehaviour {

	int a;
	public GameObject audio;


	void Start () {

		// Plays the sound only while the saved "ins" flag is 0; an unset key reads as 0, so a
		// fresh install plays it.
		a = PlayerPrefs.GetInt ("ins");

		if (a == 0) {
			
			audio = Instantiate (audio);
		}

		

	}
	
	
}
