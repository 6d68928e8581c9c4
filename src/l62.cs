/*
 * Loads the prefab named "l62" from Resources and spawns it once, the first time an object tagged
 * "p" enters this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class l62 : MonoBehaviour {
	GameObject zvoice;
	private	bool fristtime;
	// Use this for initialization
	void Start () {
	fristtime = true;
	}
	void OnTriggerEnter2D(Collider2D col1){	
		if (col1.gameObject.tag == "p") {
		if (fristtime) {
		zvoice = Instantiate(Resources.Load("l62")) as GameObject;
			}
		fristtime = false;
		}
}
}
