using UnityEngine;

public class newaudio1 : MonoBehaviour {

	int a;
	GameObject audio;
	void Start () {
	
		// The sound plays only while "ins1" is 0, which is also what a key that was never saved
		// reads as.
		a = PlayerPrefs.GetInt ("ins1");
		
		if (a == 0) {
			
			audio = Instantiate (Resources.Load ("audios1")) as GameObject ;
		}

	}
	
	
}
