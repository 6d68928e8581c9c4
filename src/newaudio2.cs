/*
 * Spawns the "audios2" resource prefab at start while "ins2" is 0 or not yet stored.
 */
using UnityEngine;

public class newaudio2 : MonoBehaviour {

	int ins2;
	GameObject audio;


	void Start () {
		
		ins2 = PlayerPrefs.GetInt ("ins2");
		
		if (ins2 == 0) {
			
			audio = Instantiate (Resources.Load ("audios2")) as GameObject ;
		}
	}
	
	
}
