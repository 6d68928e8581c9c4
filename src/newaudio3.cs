/*
 * Spawns the "audios3" resource prefab at start while "ins3" is 0 or not yet stored.
 */
using UnityEngine;

public class newaudio3 : MonoBehaviour {

	int ins3;
	GameObject audio;


	void Start () {
		
		ins3 = PlayerPrefs.GetInt ("ins3");
		
		if (ins3 == 0) {
			
			audio = Instantiate (Resources.Load ("audios3")) as GameObject ;
		}


	}
	
}
