using UnityEngine;

public class newaudio2 : MonoBehaviour {

	int a;
	GameObject audio;


	void Start () {
		
		// The sound plays only while "ins2" is 0, which is also what a key that was never saved
		// reads as.
		a = PlayerPrefs.GetInt ("ins2");
		
		if (a == 0) {
			
			audio = Instantiate (Resources.Load ("audios2")) as GameObject ;
		}
	}
	
	
}
