/*
 * Spawns the "audios1" resource prefab at start while "ins1" is 0 or not yet stored.
 */
using UnityEngine;

public class newaudio1 : MonoBehaviour {

	int ins1;
	GameObject audio;
	void Start () {
	
		ins1 = PlayerPrefs.GetInt ("ins1");
		
		if (ins1 == 0) {
			
			audio = Instantiate (Resources.Load ("audios1")) as GameObject ;
		}

	}
	
	
}
