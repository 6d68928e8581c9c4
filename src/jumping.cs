/*
 * Resets "mylagcounter" in PlayerPrefs at start; while it equals 7, each physics step writes 0 to
 * the shared "isground" flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class jumping : MonoBehaviour {
public int mylagcounter;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("mylagcounter", 0);
	}
	
	void FixedUpdate () {
	mylagcounter=PlayerPrefs.GetInt ("mylagcounter");
	if (mylagcounter == 7) {
		PlayerPrefs.SetInt ("isground", 0);
		}
	}
}
