/*
 * Clones the assigned audio object at start unless "ins" is stored nonzero; a missing key reads 0.
 */
using UnityEngine;

public class newaudio : MonoBehaviour {

	int ins;
	public GameObject audio;


	void Start () {

		ins = PlayerPrefs.GetInt ("ins");

		if (ins == 0) {
			
			audio = Instantiate (audio);
		}

		

	}
	
	
}
